/*
 * Registers "php": the constructor passes the patterns, among them "many$start" for words that
 * start with '$', and then adds one list of PHP keywords.
 */
using System.Windows.Forms;
using LPCoder;

namespace LPCodeRecognizer
{
	class LanguagePHP: Language
	{
		/// <summary>
		/// Told apart from the C family by the share of words that start with '$'.
		/// </summary>
		public LanguagePHP()
		:
		base(
			"php",
			"",
			true,
			0,
			"many$start|many{}",
			"<?php|?>|$this->",
			""
		)
		{
			AddKeywordsPHP();
		}

public void AddKeywordsPHP()
{
    Add("abstract|array|as|break|case|catch|class|clone|const|continue|declare|default|die|do|echo");
    Add("else|elseif|empty|enddeclare|endfor|endforeach|endif|endswitch|endwhile|exit|extends|final");
    Add("finally|for|foreach|function|global|goto|if|implements|include|include_once|instanceof");
    Add("insteadof|interface|isset|list|namespace|new|print|private|protected|public|require");
    Add("require_once|return|static|switch|throw|trait|try|unset|use|var|while|yield|null|true");
    // Variables keep their '$' in the entries, and null, true and false are listed in both lower
    // and upper case.
    Add("false|NULL|TRUE|FALSE|self|parent|$this|$_GET|$_POST|$_SERVER|$_SESSION");
}
	}
}
