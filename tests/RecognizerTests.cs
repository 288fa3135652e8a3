/*
 * Tests LPCodeRecognizer.Recognize directly: the built-in languages on one sample each and on
 * prose, languages built by the caller on edge inputs, and the scoring log. Each test that uses
 * AllLanguages calls CreateAllLanguages itself.
 */
using System.Collections.Generic;
using LPCodeRecognizer;
using Xunit;

namespace LPCoder.Tests
{
	public class RecognizerTests
	{
		static Language Recognize(string text, List<Language> languages, out int trust)
		{
			return LPCodeRecognizer.LPCodeRecognizer.Recognize(text, languages, out trust);
		}

		[Theory]
		[InlineData("cs", "public class Point\n{\n\tprivate int x;\n\tpublic int X { get { return x; } }\n}")]
		[InlineData("vb", "Public Class Form1\n\tPrivate Sub Foo()\n\t\tDim a As Integer\n\tEnd Sub\nEnd Class")]
		[InlineData("xml", "<html>\n<body>\n<p>Hello</p>\n</body>\n</html>")]
		[InlineData("sql", "SELECT Name, Price\nFROM Products\nWHERE Price > 10\nORDER BY Name")]
		[InlineData("midl", "import \"oaidl.idl\";\n[\n\tobject,\n\tuuid(6F5A1B2C-3D4E-4F50-8A9B-0C1D2E3F4A5B),\n\tdual\n]\n"
			+ "interface ICalc : IDispatch\n{\n\t[id(1)] HRESULT Clear(void);\n};")]
		[InlineData("php", "<?php\n$total = 0;\nforeach ($items as $item) {\n\t$total += $item;\n}\necho $total;\n?>")]
		[InlineData("css", "body {\n\tmargin: 0;\n\tcolor: #333;\n}\n.title {\n\tfont-size: 12px;\n}")]
		[InlineData("msil", "IL_0000:  ldarg.0\nIL_0001:  ldc.i4.1\nIL_0002:  add\nIL_0003:  ret")]
		[InlineData("asm", "\tpush ebp\n\tmov ebp, esp\n\txor eax, eax\n\tpop ebp\n\tret")]
		public void EachLanguageIsRecognized(string name, string text)
		{
			Language.CreateAllLanguages();
			int trust;
			Assert.Equal(name, Recognize(text, Language.AllLanguages, out trust).Name);
			// For each of these samples a recognised language comes with a trust strictly between
			// 0 and 100.
			Assert.InRange(trust, 1, 99);
		}

		[Fact]
		public void ProseIsUnknownWithFullTrust()
		{
			Language.CreateAllLanguages();
			int trust;
			Assert.Null(Recognize("The committee met on Tuesday to discuss the new library.\n"
				+ "Most members agreed that the old reading room is too small for the town.\n"
				+ "A final decision is expected before the end of the year.\n", Language.AllLanguages, out trust));
			// Prose yields no language with trust 100, where the single-line and empty inputs
			// below give 0.
			Assert.Equal(100, trust);
		}

		[Fact]
		public void CallersOwnLanguagesAreRecognized()
		{
			var logged = new List<string>();
			Language.Logger = logged.Add;
			var alpha = new Language("alpha", "", true, 0, "none", "", "");
			// The trailing '|' leaves an empty entry, which Add reports through Language.Logger;
			// it is the only line logged.
			alpha.Add("alpha|beta|");
			var gamma = new Language("gamma", "", false, 0, "none", "", "");
			gamma.Add("gamma|delta");
			Language.Logger = null;
			Assert.Equal(new[] { "error in keywords: alpha|beta|" }, logged);
			var languages = new List<Language> { gamma, alpha };

			int trust;
			// Four of the five words are keywords of alpha, which wins even though gamma comes
			// first in the list.
			Assert.Same(alpha, Recognize("alpha beta gamma\nbeta alpha\n", languages, out trust));
			// A single line with no newline and an empty text both give null with trust 0.
			Assert.Null(Recognize("alpha beta alpha beta", languages, out trust));
			Assert.Equal(0, trust);
			Assert.Null(Recognize("", languages, out trust));
			Assert.Equal(0, trust);
		}

		[Fact]
		public void ALineEndsWithItsLastWord()
		{
			var logged = new List<string>();
			LPCodeRecognizer.LPCodeRecognizer.Logger = logged.Add;
			int trust;
			Language.CreateAllLanguages();
			Recognize("Public Class Form1\n\tPrivate Sub Foo()\n\t\tIf x Then\n\t\t\ty = 1\n\t\tEnd If\n\tEnd Sub\nEnd Class",
				Language.AllLanguages, out trust);
			LPCodeRecognizer.LPCodeRecognizer.Logger = null;
			// All seven lines count as real here, yet only the lines starting with Public, Private
			// or End appear among the first words.
			Assert.StartsWith("Found 7 lines, 7 real lines,", logged[0]);
			Assert.Contains("firstWords: Public Private End End End", logged);
		}
	}
}
