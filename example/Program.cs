// Hands a text to native code as ANSI chars, upper-cases it in place through the char ctype facet,
// prints it and releases it.
internal static unsafe class Program {
    static void Main(string[] args) {
        var text = new CStringWrapper(args.Length > 0 ? args[0] : "Hello from DifxAppExtension");
        sbyte* chars = text.GetString();
        std.locale.facet* facet = null;
        Module.GetCategory(&facet);
        Module.ToUpper((std.ctype*)facet, chars, chars + Module.strlen(chars));
        System.Console.WriteLine(new string(chars));
        Module.delete(facet);
        text.__dtor();
    }
}
