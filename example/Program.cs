using System;
using Melratia.wdapi_dotnet;

// Sets the driver name from the first argument, then prints the text of each further status
// code (hex such as 0x2000000F, or decimal).
if (args.Length == 0)
{
    Console.WriteLine("usage: example DRIVER_NAME [STATUS ...]");
    return 1;
}
Console.WriteLine("Driver name: " + windrvr_decl.WD_DriverName(args[0]));
for (int i = 1; i < args.Length; i++)
{
    uint dwStatus = args[i].StartsWith("0x", StringComparison.OrdinalIgnoreCase)
        ? Convert.ToUInt32(args[i].Substring(2), 16)
        : uint.Parse(args[i]);
    Console.WriteLine(args[i] + ": " + utils.Stat2Str(dwStatus));
}
return 0;
