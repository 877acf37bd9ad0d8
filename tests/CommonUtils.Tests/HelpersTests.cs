/*
 * Checks the helpers through round trips and exact outputs. Compressed text comes back whole, and
 * units turn into special characters or RTF control words and back again. Blank, dash and null
 * units pass through, a logged exception carries its inner exceptions, and key lookups keep to a
 * tolerance. The logging test puts its own container in place, with a logger that writes to a
 * StringWriter, so it can read the entry back as a string.
 */
using System;
using System.Collections.Generic;
using System.IO;
using Microsoft.Practices.Composite.Logging;
using Unity;
using Xunit;

public class HelpersTests
{
    [Fact]
    public void CompressedTextIsRestored()
    {
        // The degree and superscript characters make the round trip cover non-ASCII text.
        string text = "Shell side: 1200 kg/s, tube side ° ² ³";
        string compressed = StringCompressor.Compress(text);
        Assert.NotEqual(text, compressed);
        Assert.Equal(text, StringCompressor.Decompress(compressed));
    }

    [Fact]
    public void UnitIsShownWithSpecialCharactersAndTurnedBack()
    {
        // "mmH2O" is left as it is, so not every digit is turned into a superscript.
        Assert.Equal("m²-s", SpecialCharacterHelper.ReplaceUnitSpecialCode("m2*s"));
        Assert.Equal("°C", SpecialCharacterHelper.ReplaceUnitSpecialCode("C"));
        Assert.Equal("mmH2O", SpecialCharacterHelper.ReplaceUnitSpecialCode("mmH2O"));
        Assert.Equal("m2*s", SpecialCharacterHelper.ReplaceUnitSpecialCode("m²-s", true));
        Assert.Equal("C", SpecialCharacterHelper.ReplaceUnitSpecialCode("°C", true));
    }

    [Fact]
    public void BlankAndDashUnitsComeBackAsTheyAre()
    {
        Assert.Equal("-", SpecialCharacterHelper.ReplaceUnitSpecialCode("-"));
        Assert.Equal(" ", SpecialCharacterHelper.ReplaceUnitSpecialCode(" "));
        Assert.Equal("-", SpecialCharacterHelper.ReplaceUnitSpecialCodeRTF("-"));
        // A null unit comes back as null, not as an empty string.
        Assert.Null(SpecialCharacterHelper.ReplaceUnitSpecialCodeRTF(null));
    }

    [Fact]
    public void UnitIsWrittenAsRtf()
    {
        Assert.Equal(@"m\super 2\nosupersub-s", SpecialCharacterHelper.ReplaceUnitSpecialCodeRTF("m2*s"));
        Assert.Equal(@"\super o\nosupersub C", SpecialCharacterHelper.ReplaceUnitSpecialCodeRTF("C"));
        // Turning back a plain code that holds no RTF returns it unchanged.
        Assert.Equal("m2*s", SpecialCharacterHelper.ReplaceUnitSpecialCodeRTF("m2*s", true));
    }

    [Fact]
    public void ExceptionIsLoggedWithItsInnerExceptions()
    {
        var writer = new StringWriter();
        IUnityContainer container = new UnityContainer();
        container.RegisterInstance<ILoggerFacade>(new TextLogger(writer));
        // The container field is static, so this replaces the container for all other code in the
        // process.
        ContainerHelper.s_unityContainer = container;

        ExceptionHelper.Log(new InvalidOperationException("outer fault", new FormatException("inner fault")), "title", "source");

        string entry = writer.ToString();
        // The "Exception (Medium): " prefix comes from TextLogger's "{0} ({1}): {2}" format.
        Assert.StartsWith("Exception (Medium): Unexpected Exception Caught in source", entry);
        Assert.Contains("outer fault", entry);
        Assert.Contains("Inner Exception System.FormatException inner fault", entry);
    }

    [Fact]
    public void KeyIsFoundWithinTheTolerance()
    {
        var list = new SortedList<double, string> { { 1.0, "a" }, { 2.0, "b" } };
        double key;
        Assert.True(list.ContainsKeyApproximately(2.0, 0.1, out key));
        Assert.Equal(2.0, key);
        // 1.05 lies 0.05 from 1.0, within 0.1, so the key 1.0 is found. 1.5 lies 0.5 from both
        // keys, so it fails and the key is NaN.
        Assert.True(list.ContainsKeyApproximately(1.05, 0.1, out key));
        Assert.Equal(1.0, key);
        Assert.False(list.ContainsKeyApproximately(1.5, 0.1, out key));
        Assert.True(double.IsNaN(key));
    }
}
