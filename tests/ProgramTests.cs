/*
 * Drives Program.Main as the command line would: each test writes its input to a temporary file,
 * runs Main on it and checks the captured console text.
 */
using System;
using System.IO;
using System.Text.RegularExpressions;
using LPCodeRecognizer;
using Xunit;

// The loggers and Console.Out are static, so the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace LPCoder.Tests
{
	public class ProgramTests
	{
		static string TempFile(string text)
		{
			string path = Path.GetTempFileName();
			File.WriteAllText(path, text);
			return path;
		}

		/// <summary>
		/// Swaps Console.Out for a StringWriter and restores it in finally even if Main throws;
		/// CRLF becomes LF so the expected strings hold on any platform.
		/// </summary>
		static string Run(params string[] args)
		{
			var output = new StringWriter();
			TextWriter console = Console.Out;
			Console.SetOut(output);
			try
			{
				Program.Main(args);
			}
			finally
			{
				Console.SetOut(console);
			}
			return output.ToString().Replace("\r\n", "\n");
		}

		[Fact]
		public void NoArgumentsPrintsVersionAndLanguages()
		{
			Assert.Equal("LPCodeRecognizer V2.2\ncs[C#/C++/C/Java/JavaScript]; vb[VB/VB.NET/VBScript]; "
				+ "xml[XML/HTML/ASP.NET]; sql; midl; php; css; msil; asm\n", Run());
		}

		[Fact]
		public void FilesPrintTheirLanguageOrUnknown()
		{
			string code = TempFile("\t\tclass A\n\t\t{\n\t\t\tint x;\n\t\t\tvoid F() { x++; }\n\t\t}\n");
			string prose = TempFile("This is not code at all.\nIt is a short note.\n");
			string[] lines = Run(code, prose).Split('\n');
			Assert.Matches("^" + Regex.Escape(code) + @": cs \(\d+% trust\)$", lines[0]);
			Assert.Equal(prose + ": unknown", lines[1]);
		}

		[Fact]
		public void LogShowsTheScoring()
		{
			string output = Run("-log", TempFile("class Abc\n{\n\tint xyz;\n}\n"));
			// Clears the static loggers that -log set, before any assert can fail.
			LPCodeRecognizer.LPCodeRecognizer.Logger = Language.Logger = Untabber.Logger = HtmlConverter.Logger = null;
			Assert.Contains("minTabs=0\n", output);
			// Of the four lines only class Abc and int xyz; are real; their words are class, Abc,
			// int and xyz.
			Assert.Contains("Found 4 lines, 2 real lines, 4 words", output);
			Assert.Contains("firstWords: class int\n", output);
			Assert.Contains("> cs score=", output);
			Assert.Contains("> asm score=", output);
			Assert.Contains("conclusion: cs", output);
		}

		/// <summary>
		/// Two tabs lead every non-blank line in the first case, so two go and the tab-only line
		/// empties; "  b" has no leading tab, so nothing goes in the second.
		/// </summary>
		[Theory]
		[InlineData("\t\ta\n\n\t\t\tb\n\t\n\t\tc", "a\n\n\tb\n\nc")]
		[InlineData("\t\ta\n  b\n\t\t\tc", "\t\ta\n  b\n\t\t\tc")]
		public void UntabRemovesTheTabsAllLinesShare(string text, string expected)
		{
			Assert.Equal(expected, Run("-untab", TempFile(text)));
		}

		[Fact]
		public void HtmlBreaksLinesOutsidePreOnly()
		{
			// Lines outside <pre> get <br />, those inside do not.
			string html = Run("-html", TempFile("Hi\r\n<pre>\r\nint a;\r\n</pre>\r\nBye"));
			Assert.StartsWith("<html><head><style>", html);
			Assert.Contains("<p>\nHi<br />\n<pre>\nint a;\n</pre><br />\nBye<br />\n</p></body></html>\n", html);
		}
	}
}
