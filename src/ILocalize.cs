/*
 * Contract for reading the current culture and switching to another one.
 */
namespace FenneRio.Localization
{
	using System.Globalization;

	public interface ILocalize
	{
		CultureInfo GetCurrentCultureInfo();
		void SetLocale(CultureInfo ci);
	}
}
