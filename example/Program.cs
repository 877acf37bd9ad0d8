/*
 * Puts a console logger into the container held by ContainerHelper, then runs the unit,
 * compression and approximate-key helpers on three command-line arguments and prints each result.
 * The container is set first, so the exception logged at the end can reach the console.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Text;
using Microsoft.Practices.Composite.Logging;
using Unity;

/// <summary>
/// Does the caller's part: registers a logger in the container, then uses the helpers
/// on a unit, a text and a number from the command line
/// </summary>
public static class Program
{
    public static void Main(string[] args)
    {
        // A UTF-8 encoding without a byte order mark, so that characters such as ° and ² print as
        // they are.
        Console.OutputEncoding = new UTF8Encoding(false);
        IUnityContainer container = new UnityContainer();
        container.RegisterInstance<ILoggerFacade>(new TextLogger(Console.Out));
        ContainerHelper.s_unityContainer = container;

        // At least three arguments are needed, or indexing throws IndexOutOfRangeException.
        string unit = args[0], text = args[1];
        // The invariant culture makes "2.5" parse with a dot, whatever the machine's locale.
        double number = Double.Parse(args[2], CultureInfo.InvariantCulture);

        string shown = SpecialCharacterHelper.ReplaceUnitSpecialCode(unit);
        Console.WriteLine("unit shown: {0}, turned back: {1}", shown, SpecialCharacterHelper.ReplaceUnitSpecialCode(shown, true));
        Console.WriteLine("unit as RTF: {0}", SpecialCharacterHelper.ReplaceUnitSpecialCodeRTF(unit));

        string compressed = StringCompressor.Compress(text);
        Console.WriteLine("text compressed: {0}, restored: {1}", compressed, StringCompressor.Decompress(compressed));

        var keys = new SortedList<double, string> { { 1.0, "one" }, { 2.5, "two and a half" }, { 10.0, "ten" } };
        double key;
        // Example: 2.45 finds the key 2.5, and 5 finds none.
        bool found = keys.ContainsKeyApproximately(number, 0.1, out key);
        Console.WriteLine("{0} is a key within 0.1: {1}, key: {2}", number, found, key);

        try
        {
            try
            {
                // Plain text is not expected to decompress, so this fails and the outer exception
                // keeps the failure as its inner exception.
                StringCompressor.Decompress(text);
            }
            catch (Exception e)
            {
                throw new InvalidOperationException("The text is not a compressed text", e);
            }
        }
        catch (Exception e)
        {
            ExceptionHelper.Log(e, "Example", "Program.Main");
        }
    }
}
