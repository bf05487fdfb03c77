/*
 * Applies the culture reported by the localizer, then prints one string looked up by resource
 * table name and key, filling its placeholders from any further arguments. Bad usage, unknown keys
 * and missing format arguments each print a message to standard error and exit with 1.
 */
using System.Globalization;
using System.Resources;
using FenneRio.Localization;
using FenneRio.Localization.AppResources;

// A platform hands its ILocalize to the app, which applies the device's culture at start.
ILocalize localize = new ConsoleLocalize();
// SetLocale sets both CurrentCulture and CurrentUICulture, so number formatting below follows the
// same culture as the resource lookup.
localize.SetLocale(localize.GetCurrentCultureInfo());

var managers = new Dictionary<string, ResourceManager>
{
    [nameof(AppPageModelResources)] = AppPageModelResources.ResourceManager,
    [nameof(AppServicesResources)] = AppServicesResources.ResourceManager,
    [nameof(ErrorStringResources)] = ErrorStringResources.ResourceManager,
};

// The first argument must be one of the three dictionary keys. For example, "ErrorStringResources
// ERR_NETWORK_NOT_AVAILABLE" passes this check.
if (args.Length < 2 || !managers.TryGetValue(args[0], out var manager))
{
    Console.Error.WriteLine($"usage: <{string.Join("|", managers.Keys)}> <key> [format arguments...]");
    return 1;
}

var text = manager.GetString(args[1]);
if (text == null)
{
    Console.Error.WriteLine($"{args[0]} has no string for key '{args[1]}'");
    return 1;
}

try
{
    // With only two arguments the text prints raw and its braces are left as written. With more, a
    // placeholder index past the given arguments throws FormatException.
    Console.WriteLine(args.Length > 2 ? string.Format(text, args[2..]) : text);
}
catch (FormatException)
{
    Console.Error.WriteLine($"{args[0]}.{args[1]} takes more format arguments than the {args.Length - 2} given");
    return 1;
}
return 0;

class ConsoleLocalize : ILocalize
{
    public CultureInfo GetCurrentCultureInfo() => CultureInfo.CurrentUICulture;

    public void SetLocale(CultureInfo ci)
    {
        CultureInfo.CurrentCulture = ci;
        CultureInfo.CurrentUICulture = ci;
    }
}
