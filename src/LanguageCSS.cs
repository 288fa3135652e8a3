/*
 * Defines the "css" language: the constructor hands the base class its name, flags and
 * '|'-separated pattern strings, then fills the keyword set with property names, element names and
 * at-rules through Add.
 */
using System.Windows.Forms;
using LPCoder;

namespace LPCodeRecognizer
{
	class LanguageCSS: Language
	{
		/// <summary>
		/// Keywords are property names and the words that selectors and at-rules start with.
		/// </summary>
		public LanguageCSS()
		:
		base(
			"css",
			"",
			false,
			0,
			"many{}|many:|few()|few=",
			"px;|color:|font-",
			""
		)
		{
			// Runs after the base constructor, which C# always runs first, so the name and
			// patterns are set before any keyword is added.
			AddKeywordsCSS();
		}

/// <summary>
/// No list may end with '|': the empty entry that follows makes Add log an error in keywords, as
/// the recognizer tests show.
/// </summary>
public void AddKeywordsCSS()
{
    Add("color|background|background-color|background-image|background-repeat|background-position");
    Add("border|border-top|border-bottom|border-left|border-right|border-color|border-style");
    Add("border-width|border-radius|border-collapse|margin|margin-top|margin-bottom|margin-left");
    Add("margin-right|padding|padding-top|padding-bottom|padding-left|padding-right|font|font-family");
    Add("font-size|font-weight|font-style|line-height|text-align|text-decoration|text-transform");
    Add("letter-spacing|vertical-align|white-space|display|position|top|bottom|left|right|width");
    Add("height|min-width|max-width|min-height|max-height|float|clear|overflow|z-index|cursor");
    Add("opacity|visibility|content|list-style|list-style-type|box-sizing|box-shadow|transition");
    Add("transform|flex|flex-direction|justify-content|align-items|grid-template-columns|outline");
    Add("body|html|div|span|h1|h2|h3|ul|ol|li|table|td|th|tr|img|input|button|label|form|nav");
    Add("header|footer|section|@media|@import|@font-face|@keyframes");
}
	}
}
