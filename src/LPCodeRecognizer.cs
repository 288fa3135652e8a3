/*
 * Guesses which programming or markup language a block of text is written in, and wraps plain text
 * into a simple HTML page. Each Language holds a keyword list, named statistical checks and
 * hotspot/coldspot substrings, and CreateAllLanguages fills the static AllLanguages list that
 * callers can pass to Recognize. Recognize makes one pass over the text to collect per-line
 * punctuation counts and the leading words of each line. It then scores every language from
 * keyword hits, checks, substring counts and unknown line-leading words, and returns the top
 * scorer with a trust percentage, or null. Each class has its own static Logger callback, and
 * messages are dropped while it is null.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace LPCodeRecognizer
{
    /// <summary>
    /// Describes one recognizable language through public fields that Recognize reads directly.
    /// Derived constructors pass their settings to the base constructor and only then call Add, so
    /// CaseSensitive is already set when keywords are normalized.
    /// </summary>
    public class Language
    {
        /// <summary>
        /// Shared by every Language instance; log discards messages while it is null.
        /// </summary>
        public static Action<string> Logger;

        /// <summary>
        /// Checks, hotspots and coldspots are '|'-separated lists. Hotspots are lowercased for
        /// case-insensitive languages. An empty coldspots string splits into one empty entry, which
        /// Recognize skips. A null for any of these strings throws at its Split or ToLower call.
        /// </summary>
        public Language(string name, string alternateNames, bool caseSensitive, int lhsRecognize, string checks, string hotspots, string coldspots)
        {
            Name = name;
            AlternateNames = alternateNames;
            CaseSensitive = caseSensitive;
            LhsRecognize = lhsRecognize;
            if (!caseSensitive)
                hotspots = hotspots.ToLower();
            Keywords = new List<string>();
            Hotspots = new List<string>(hotspots.Split('|'));
            Coldspots = new List<string>(coldspots.Split('|'));
            Checks = checks.Split('|');
        }
        void log(string s)
        {
            if (Logger != null)
                Logger(s);
        }

        public string Name;
        public string AlternateNames;
        public List<string> Keywords;
        public string[] Checks;
        public bool CaseSensitive;
        /// <summary>
        /// 0 leaves line-leading words out of scoring, 1 penalizes each first word not in Keywords,
        /// and values above 1 also penalize second words.
        /// </summary>
        public int LhsRecognize;
        public List<string> Hotspots;
        public List<string> Coldspots;

        /// <summary>
        /// Splits a '|'-separated list and trims each entry. For case-insensitive languages it also
        /// lowercases entries so they match Recognize's lowercased words. Keywords stays free of
        /// duplicates. Empty entries, such as those from "a||b" or a trailing '|', are logged and
        /// skipped.
        /// </summary>
        public void Add(string keywords)
        {
            if (!CaseSensitive)
                keywords = keywords.ToLower();
            foreach (var keyword in keywords.Split('|'))
            {
                string keyword2 = keyword.Trim();
                if (keyword2.Length == 0)
                {
                    log("error in keywords: " + keywords);
                    continue;
                }
                if (!Keywords.Contains(keyword2))
                    Keywords.Add(keyword2);
            }
        }

        /// <summary>
        /// Null until CreateAllLanguages runs; LanguageCS then points at the first entry.
        /// </summary>
        public static List<Language> AllLanguages;
        public static Language LanguageCS;

        /// <summary>
        /// Builds a fresh list on every call, so languages from an earlier call are no longer
        /// referenced by AllLanguages.
        /// </summary>
        public static void CreateAllLanguages()
        {
            AllLanguages = new List<Language>();
            AllLanguages.Add(LanguageCS = new LanguageGroupC());
            AllLanguages.Add(new LanguageGroupVB());
            AllLanguages.Add(new LanguageGroupXML());
            AllLanguages.Add(new LanguageSQL());
            AllLanguages.Add(new LanguageMIDL());
            AllLanguages.Add(new LanguagePHP());
            AllLanguages.Add(new LanguageCSS());
            AllLanguages.Add(new LanguageMSIL());
            AllLanguages.Add(new LanguageASM());
        }

        /// <summary>
        /// Creates the languages on first use. It then joins each name, followed by its alternate
        /// names in brackets, with "; ". Two such entries give "xml[XML/HTML/ASP.NET]; msil", and
        /// an empty AlternateNames adds no brackets.
        /// </summary>
        public static string LanguageNames
        {
            get
            {
                if (AllLanguages == null)
                    CreateAllLanguages();

                string result = "";
                string sep = "";
                foreach (var lang in AllLanguages)
                {
                    result = result + sep + lang.Name;
                    if (lang.AlternateNames.Length != 0)
                    {
                        result = result + "[" + lang.AlternateNames + "]";
                    }
                    sep = "; ";
                }
                return result;
            }
        }

    }

    /// <summary>
    /// Case-insensitive and without line-word penalties (LhsRecognize 0). It gains from lines
    /// holding both '&lt;' and '&gt;', from a low share of words starting with '@', and from
    /// occurrences of "&lt;a", "&lt;p" and "&lt;h"; "&lt;h" also matches inside "&lt;html" and
    /// "&lt;head".
    /// </summary>
    class LanguageGroupXML : Language
    {
        public LanguageGroupXML()
            : base("xml", "XML/HTML/ASP.NET", false, 0, "many<>|few@start", "<a|<p|<h", "")
        {
            AddKeywordsXML();
            AddKeywordsHTML();
            AddKeywordsASP();
            AddKeywordsASPNET();
        }

        public void AddKeywordsXML()
        {
        }

        /// <summary>
        /// Entries start with '&lt;' because Recognize treats '&lt;' as a word character, so
        /// "&lt;body&gt;" yields the word "&lt;body" once '&gt;' ends it.
        /// </summary>
        public void AddKeywordsHTML()
        {
            Add("<html|<head|<body|<a|<img|<p|<b|<i|<u|<span");
        }

        public void AddKeywordsASP()
        {

        }

        public void AddKeywordsASPNET()
        {
        }
    }

    public class LPCodeRecognizer
    {
        private const string VERSION = "V2.2";
        public static Action<string> Logger;
        public static string Version { get {return VERSION;} }

        public static void log(string s)
        {
            if (Logger != null)
                Logger(s);
        }

        public static void debug(string s)
        {
        }

        /// <summary>
        /// Returns null with trust 0 when the text has no line break or no counted line. Returns
        /// null with trust 100 when no language scores high enough. Keyword and penalty lookups use
        /// the same word lists for every language; only case folding differs.
        /// </summary>
        public static Language Recognize(string text, List<Language> languages, out int trust)
        {
            // Letters, digits and $ _ - # < @ . form words, so "$x", "<div", "#include" and "a.b"
            // each stay one word.
            string wordChars = "abcdefghijklmnopqrstuvwxyzABCDEFGHIJKLMNOPQRSTUVWXYZ0123456789$_-#<@.";
            int nLines = 0;
            int nReallines = 0;
            int nAngles = 0;
            int nCurlies = 0;
            int nSemicolons = 0;
            int nSemicolonsOrCommas = 0;
            int nDollarsigns = 0;
            int nEquals = 0;
            int nDots = 0;
            int nCommas = 0;
            int nColons = 0;
            int nHexLabels = 0;
            int nParentheses = 0;
            int nWords = 0;
            bool isAngle = false;
            bool isClosingAngle = false;
            bool isCurly = false;
            bool isSemicolon = false;
            bool isDollarsign = false;
            bool isColon = false;
            bool isHexLabel = false;
            bool isEquals = false;
            bool isComma = false;
            bool isDot = false;
            bool isParentheses = false;
            string currentWord = "";
            int currentCharCount = 0;
            int currentNonBlankCount = 0;
            // Once set, the rest of the line adds nothing to words or character counts, though
            // punctuation flags are still recorded. It is reset at each line end.
            bool skip = false;
            var newWord = false;
            string firstWord = null;
            string secondWord = null;
            int nLineWords = 0;
            var words = new List<string>();
            var firstWords = new List<string>();
            var secondWords = new List<string>();

            trust = 0;

            if (text.IndexOfAny("\r\n".ToCharArray()) < 0)
            {
                return null;
            }

            // The appended newline sends the last word and the last line's counters through the
            // same end-of-line path as every other line.
            text += "\n";
            char last = ' ';
            foreach (var c in text)
            {
                int sc = -1;
                if (c == '\r' || c == '\n')
                    newWord = true;
                else
                {
                    // While skipping, characters neither extend words nor count toward line
                    // length.
                    if (!skip)
                    {
                        currentCharCount++;
                        if (c != ' ' && c != '\t')
                            currentNonBlankCount++;

                        sc = wordChars.IndexOf(c);
                        if (sc >= 0)
                        {
                            currentWord += c;
                        }
                        else
                        {
                            newWord = true;
                        }
                    }
                }

                // A word is kept only if it has at least two characters, was not read during a
                // skip, and neither starts nor ends with '-'. The first and second kept words of
                // each line are remembered for the line-word penalty.
                if (newWord)
                {
                    if (currentWord.Length > 1 && !skip && !currentWord.StartsWith("-") && !currentWord.EndsWith("-"))
                    {
                        nLineWords++;
                        if (firstWord == null)
                            firstWord = currentWord;
                        else if (secondWord == null)
                            secondWord = currentWord;
                        words.Add(currentWord);
                        nWords++;
                        debug("found: " + currentWord);
                    }
                    // "dim" or "if" in any case, whether kept or not, skips the rest of the line,
                    // so "If x Then y" yields only the word "If".
                    if (String.Compare(currentWord, "dim", true) == 0)
                        skip = true;
                    if (String.Compare(currentWord, "if", true) == 0)
                        skip = true;
                    currentWord = "";
                    newWord = false;
                }

                // Each flag below counts a line at most once, however many of that character it
                // held. With "\r\n", the '\n' arrives with a zero character count, so the pair
                // adds one line, not two.
                if (c == '\r' || c == '\n')
                {
                    // A line contributes its first word only when it has at least two kept words,
                    // and its second word only with three or more.
                    if (nLineWords > 1 && firstWord != null) {debug("firstWord="+firstWord); firstWords.Add(firstWord);}
                    if (nLineWords > 2 && secondWord != null) {debug("secondWord="+secondWord); secondWords.Add(secondWord);}
                    nLineWords = 0;
                    firstWord = null;
                    secondWord = null;
                    // nLines counts lines with any character read before skipping began.
                    // nReallines needs at least two non-blank characters, so a line holding just
                    // "}" is not a real line.
                    if (currentCharCount != 0) nLines++;
                    if (currentNonBlankCount > 1) nReallines++;
                    currentCharCount = 0;
                    currentNonBlankCount = 0;
                    skip = false;
                    // An angle line needs a '<' and a '>' not preceded by '-', so a line
                    // containing only "p->x" does not count.
                    if (isAngle && isClosingAngle)
                        nAngles++;
                    isAngle = false;
                    isClosingAngle = false;
                    if (isCurly)
                        nCurlies++;
                    isCurly = false;
                    if (isSemicolon)
                        nSemicolons++;
                    if (isSemicolon || isComma)
                        nSemicolonsOrCommas++;
                    isSemicolon = false;
                    if (isDollarsign)
                        nDollarsigns++;
                    isDollarsign = false;
                    if (isComma)
                        nCommas++;
                    isComma = false;
                    if (isColon)
                        nColons++;
                    isColon = false;
                    if (isHexLabel)
                        nHexLabels++;
                    isHexLabel = false;
                    if (isEquals)
                        nEquals++;
                    isEquals = false;
                    if (isDot)
                        nDots++;
                    isDot = false;
                    if (isParentheses)
                        nParentheses++;
                    isParentheses = false;
                }

                // Runs for every character, including skipped ones and line breaks, after the word
                // flush above. The word just before '(' or '=' is therefore kept before the skip
                // starts.
                bool checkSkip = false;
                switch (c)
                {
                    case '<':
                        isAngle = true;
                        break;
                    case '>':
                        if (last != '-')
                            isClosingAngle = true;
                        break;
                    case '{': case '}':
                        isCurly = true;
                        break;
                    case '(': case ')':
                        isParentheses = true;
                        checkSkip = true;
                        break;
                    case ';':
                        isSemicolon = true;
                        break;
                    case '=':
                        isEquals = true;
                        checkSkip = true;
                        break;
                    case '.':
                        isDot = true;
                        checkSkip = true;
                        break;
                    case ',':
                        isComma = true;
                        checkSkip = true;
                        break;
                    case '$':
                        isDollarsign = true;
                        break;
                    case '\t': case '\n': case '\r': case ' ':
                        break;
                    case ':':
                        isColon = true;
                        // A colon right after a hex digit marks a label line, such as "IL_0000:"
                        // or "0040: mov", which the manyX: check counts.
                        if ("0123456789abcdefABCDEF".IndexOf(last)>=0)
                            isHexLabel = true;
                        checkSkip = true;
                        break;
                    default:
                        checkSkip = true;
                        break;
                }
                // sc is negative only for characters outside wordChars, so '.' never starts a skip
                // even though its case asks for one. In "x = foo(1)", no word is kept ("x" is too
                // short), '=' starts the skip, and '(' and ')' still set the parentheses flag.
                if (checkSkip && sc < 0 && !skip)
                {
                    skip = true;
                    debug("skip from " + c + " (0x" + ((int)c).ToString("X4") + ") to EOL");
                }
                last = c;
            }

            log("Found " + nLines + " lines, " + nReallines + " real lines, " + nWords + " words, "
                + nAngles + " angles, " + nCurlies + " curlies, "
                + nSemicolons + " semi-colons, " + nDollarsigns + " dollar signs");
            // Text made only of line breaks, such as "\n\n", counts no lines, so null is returned
            // with trust 0.
            if (nLines == 0)
                return null;

            string ls = "words:";
            foreach (var w in words)
            {
                ls += " " + w;
            }
            log(ls);

            ls = "firstWords:";
            foreach (var w in firstWords)
            {
                ls += " " + w;
            }
            log(ls);

            ls = "secondWords:";
            foreach (var w in secondWords)
            {
                ls += " " + w;
            }
            log(ls);

            // These prefix counts feed the $start, <start and @start checks, which compare against
            // the total word count rather than the line count.
            int nDollarWords = 0;
            int nAtWords = 0;
            int nAngleWords = 0;
            foreach (var word in words)
            {
                if (word.StartsWith("$"))
                    nDollarWords++;
                if (word.StartsWith("@"))
                    nAtWords++;
                if (word.StartsWith("<"))
                    nAngleWords++;
            }

            int scorePerWord = 5;
            int scorePerHotspot = 5;
            int scorePerColdspot = -5;
            int scorePerCondition = 5;
            var scores = new Dictionary<Language, int>();

            // A language's score is the sum of keyword, check, spot and line-word parts. Each word
            // found in Keywords is worth 5, halved for case-insensitive languages, so 8 hits give
            // 20.
            foreach (var lang in languages)
            {
                string s = ": ";
                int nKeywords = 0;
                foreach (var w in words)
                {
                    string word = w;
                    if (!lang.CaseSensitive)
                        word = word.ToLower();
                    if (lang.Keywords.Contains(word))
                    {
                        nKeywords++;
                        s += " " + word;
                    }
                }

                int conds = 0;
                // Each check expresses a per-line count as a share of nLines, or a word-prefix
                // count as a share of all words, using integer math. With 10 lines of which 3 hold
                // a semicolon, "many;" tests 300 > 200 and passes. With no words at all, both
                // few$start (0 < 0) and many$start fail.
                foreach (string cond in lang.Checks)
                {
                    bool check = false;
                    switch (cond)
                    {
                        case "none":
                            check = true;
                            break;
                        case "many;":
                            check = (100 * nSemicolons > 20 * nLines);
                            break;
                        case "many;,":
                            check = (100 * nSemicolonsOrCommas > 20 * nLines);
                            break;
                        case "few;":
                            check = (100 * nSemicolons < 50 * nLines);
                            break;
                        case "many{}":
                            check = (100 * nCurlies > 5 * nLines);
                            break;
                        case "few{}":
                            check = (100 * nCurlies < 20 * nLines);
                            break;
                        case "few()":
                            check = (100 * nParentheses < 10 * nLines);
                            break;
                        case "few<>":
                            check = (100 * nAngles < 10 * nLines);
                            break;
                        case "many<>":
                            check = (100 * nAngles > 10 * nLines);
                            break;
                        case "few=":
                            check = (100 * nEquals < 10 * nLines);
                            break;
                        case "few$":
                            check = (100 * nDollarsigns < 5 * nLines);
                            break;
                        case "many.":
                            check = (100 * nDots > 40 * nLines);
                            break;
                        case "many,":
                            check = (100 * nCommas > 15 * nLines);
                            break;
                        case "few,":
                            check = (100 * nCommas < 15 * nLines);
                            break;
                        case "few:":
                            check = (100 * nColons < 30 * nLines);
                            break;
                        case "many:":
                            check = (100 * nColons > 30 * nLines);
                            break;
                        case "manyX:":
                            check = (100 * nHexLabels > 30 * nLines);
                            break;
                        case "many$start":
                            check = (100 * nDollarWords > 20 * words.Count);
                            break;
                        case "few$start":
                            check = (100 * nDollarWords < 5 * words.Count);
                            break;
                        case "many<start":
                            check = (100 * nAngleWords > 20 * words.Count);
                            break;
                        case "few<start":
                            check = (100 * nAngleWords < 5 * words.Count);
                            break;
                        case "many@start":
                            check = (100 * nAtWords > 20 * words.Count);
                            break;
                        case "few@start":
                            check = (100 * nAtWords < 5 * words.Count);
                            break;
                        case "manyKeywords":
                            check = (100 * nKeywords > 40 * nLines);
                            break;
                        default:
                            log("ERROR: unknown check " + cond);
                            break;
                    }

                    // A pass adds 1, and a failure, including an unknown check name, subtracts 2,
                    // so one failed check outweighs one passed check.
                    if (check)
                    {
                        conds++;
                        s += " +" + cond;
                    }
                    else
                    {
                        conds -= 2;
                        s += " -" + cond;
                    }
                }

                int spotScore = 0;
                // For case-insensitive languages matching ignores case, so the lowercased hotspots
                // still match mixed-case text.
                var comparison = lang.CaseSensitive ? StringComparison.Ordinal : StringComparison.OrdinalIgnoreCase;
                foreach (string hotspot in lang.Hotspots)
                {
                    if (hotspot.Length == 0)
                        continue;
                    int startindex = -1;
                    int count = 0;
                    while (true)
                    {
                        // Searching from startindex + 1 counts overlapping matches, so "aa" occurs
                        // twice in "aaa". Matches anywhere in the text count, including inside
                        // skipped line tails.
                        startindex = text.IndexOf(hotspot, startindex + 1, comparison);
                        if (startindex < 0)
                            break;
                        count++;
                    }
                    if (count != 0)
                    {
                        spotScore += count * scorePerHotspot;
                        s += " " + count + "*" + hotspot;
                    }
                }

                foreach (string coldspot in lang.Coldspots)
                {
                    // Skips the empty entry produced by splitting an empty coldspots list.
                    if (coldspot.Length == 0)
                        continue;
                    int startindex = -1;
                    int count = 0;
                    while (true)
                    {
                        startindex = text.IndexOf(coldspot, startindex + 1, comparison);
                        if (startindex < 0)
                            break;
                        count++;
                    }
                    if (count != 0)
                    {
                        spotScore += count * scorePerColdspot;
                        s += " " + count + "/" + coldspot;
                    }
                }

                // Each first word not in Keywords costs 5, and so does each second word when
                // LhsRecognize is above 1. The total is later multiplied by nLines, so 3 unknown
                // first words in a 10-line text cost 150.
                int perWordScore = 0;
                if (lang.LhsRecognize > 0)
                foreach (var w in firstWords)
                {
                    string word = w;
                    if (!lang.CaseSensitive)
                        word = word.ToLower();
                    if (!lang.Keywords.Contains(word))
                    {
                        perWordScore -= scorePerWord;
                        s += " ^" + word;
                    }
                }

                if (lang.LhsRecognize > 1)
                foreach (var w in secondWords)
                {
                    string word = w;
                    if (!lang.CaseSensitive)
                        word = word.ToLower();
                    if (!lang.Keywords.Contains(word))
                    {
                        perWordScore -= scorePerWord;
                        s += " ^^" + word;
                    }
                }

                // Check results are scaled by line count and averaged over the number of checks.
                // With XML's two checks on 10 lines, two passes give 2 * 10 * 5 / 2 = 50, and one
                // pass with one failure gives -1 * 10 * 5 / 2 = -25.
                nKeywords *= scorePerWord;
                if (!lang.CaseSensitive)
                    nKeywords/=2;
                conds *= nLines;
                conds *= scorePerCondition;
                conds/= lang.Checks.Length;
                perWordScore *= nLines;
                int score = nKeywords + conds + spotScore + perWordScore;
                scores.Add(lang, score);
                log("> " + lang.Name + " score=" + score + s);
            }

            // max and max2 start at 0, so only positive scores can become best or runner-up. A new
            // leader pushes the old leader into second place. On equal scores, the language
            // enumerated first keeps the lead.
            int max = 0;
            int max2 = 0;
            Language best = null;
            Language best2 = null;
            foreach (var lang in scores.Keys)
            {
                int score = scores[lang];
                if (score > max)
                {
                    if (max >= max2)
                    {
                        max2 = max;
                        best2 = best;
                    }
                    max = score;
                    best = lang;
                }
                else if (score > max2)
                {
                    max2 = score;
                    best2 = lang;
                }
            }

            // A winner must score at least 1.1 per non-blank line plus one; e.g. 10 real lines
            // need a max of at least 12, otherwise the text is reported as unknown.
            if (10*max < 11*nReallines+10)
                best = null;

            if (best == null)
            {
                trust = 100;
                log("conclusion: unknown");
                return null;
            }

            log("max=" + max + "  max2=" + max2);
            // The threshold above forces max to be at least 1 here, and max2 <= max keeps the
            // root's argument in [0, 1]. Scores of 100 and 75 give 99 * sqrt(0.25) = 49, and a
            // runner-up with score 0 gives 99.
            trust = (int)(99 * Math.Sqrt(1.0 - max2 / (double)max));
            string extra = "";
            // best2 stays null when no other language scored above 0.
            if (best2 != null)
                extra = ", maybe " + best2.Name;
            log("conclusion: " + best.Name + " (" + trust + "% trust" + extra + ")");
            return best;
        }
    }

    /// <summary>
    /// Wraps text in a minimal styled HTML page and turns line breaks outside &lt;pre&gt; blocks
    /// into &lt;br /&gt; tags.
    /// </summary>
    public class HtmlConverter
    {
        public static Action<string> Logger;

        public static void log(string s)
        {
            if (Logger != null)
                Logger(s);
        }

        public static void debug(string s)
        {
        }

        /// <summary>
        /// After normalizing "\r\n" to "\n", it keeps a running count of "&lt;pre" openings minus
        /// "&lt;/pre" closings, including both on the current line, before choosing that line's
        /// ending. A line that opens a block therefore ends with a plain "\r\n", and the line whose
        /// closing tag brings the count back to 0 gets "&lt;br /&gt;". The matching is
        /// case-sensitive, so "&lt;PRE" is not counted.
        /// </summary>
        public static string ToHtmlDocument(string text)
        {
            int nPre = 0;
            string result = getHead();
            text = text.Replace("\r\n", "\n");
            foreach (var line in text.Split('\n'))
            {
                int startindex = -1;
                while (true)
                {
                    startindex = line.IndexOf("<pre", startindex + 1);
                    if (startindex < 0)
                        break;
                    nPre++;
                }
                startindex = -1;
                while (true)
                {
                    startindex = line.IndexOf("</pre", startindex + 1);
                    if (startindex < 0)
                        break;
                    nPre--;
                }

                if (nPre == 0)
                    result += line + "<br />\n";
                else
                    result += line + "\r\n";
            }
            result += getTail();
            return result;
        }

        /// <summary>
        /// The paragraph opened here is closed by getTail, so the two always wrap the converted
        /// lines as a pair.
        /// </summary>
        static string getHead()
        {
            string result = "<html><head><style>";
            result += "body, p, td { font-family: Verdana, Arial, Helvetica, sans-serif; margin: 5px; font-size: 10pt }\n";
            result += "pre { background-color: #FBEDBB; font-family: 'Courier New', Courier, mono; }\n";
            result += "code { color: #990000; font-family: 'Courier New', Courier, mono; }\n";
            result += "</style></head><body><p>\n";
            return result;
        }

        static string getTail()
        {
            return "</p></body></html>";
        }
    }

    /// <summary>
    /// Case-insensitive and without line-word penalties. Its checks favor texts with few semicolon
    /// and comma lines and more than 30% hex-label lines. For "IL_0000: nop", the word "IL_0000" is
    /// kept, the colon after '0' marks a hex label, and the skip it starts leaves "nop" out of the
    /// word list.
    /// </summary>
    class LanguageMSIL : Language
    {

        public LanguageMSIL()
            : base("msil", "", false, 0, "few;|few,|manyX:", ".0|.1|.2|.s|IL_0", "")
        {
            AddKeywordsMSIL();
        }

        /// <summary>
        /// Add lowercases every entry and drops repeats, so names given on more than one line, such
        /// as Bge_Un and Bgt, appear in Keywords only once.
        /// </summary>
        public void AddKeywordsMSIL()
        {
            Add("Add|Add_Ovf|Add_Ovf_Un|And|Ansi|Arglist|Auto|Beq|Beq_S|Bge");
            Add("Bge_S|Bge_Un|Bge_Un_S|Bgt|Bgt_S|Bgt_Un|Bgt_Un_S|Ble|Ble_S");
            Add("Bge_Un|Bge_Un_S|Bgt|Bgt_S|Bgt_Un|Bgt_Un_S|Ble|Ble_S|Ble_Un");
            Add("Ble_Un_S|Blt|Blt_S|Blt_Un|Blt_Un_S|Bne_Un|Bne_Un_S|Box|Br|Br_S");
            Add("Break|Brfalse|Brfalse_S|Brtrue|Brtrue_S|Call|Calli|Callvirt");
            Add("Castclass|Ceq|Cgt|Cgt_Un|Cil|Ckfinite|Class|Clt|Clt_Un|Conv_I");
            Add("Conv_I1|Conv_I2|Conv_I4|Conv_I8|Conv_Ovf_I|Conv_Ovf_I_Un|Conv_Ovf_I1");
            Add("Conv_Ovf_I1_Un|Conv_Ovf_I2|Conv_Ovf_I2_Un|Conv_Ovf_I4|Conv_Ovf_I4_Un");
            Add("Conv_Ovf_U8|Conv_Ovf_U8_Un|Conv_R_Un|Conv_R4|Conv_R8|Conv_U|Conv_U1|Conv_U2|Conv_U4");
            Add("Conv_U8|Cpblk|Cpobj|Div|Div_Un|Dup|Endfilter|Endfinally|Extends|Family|Initblk|Initobj");
            Add("Isinst|instance|Jmp|Locals|Ldarg|Ldarg_0|Ldarg_1|Ldarg_2|Ldarg_3|Ldarg_S|Ldarga|Ldarga_S");
            Add("Ldc|Ldc_I4|Ldc_I4_0|Ldc_I4_1|Ldc_I4_2|Ldc_I4_3|Ldc_I4_4|Ldc_I4_5|Ldc_I4_6|Ldc_I4_7|Ldc_I4_8");
            Add("Ldc_I4_M1|Ldc_I4_S|Ldc_I8|Ldc_R4|Ldc_R8|Ldelem_I|Ldelem_I1|Ldelem_I2|Ldelem_I4|Ldelem_I8");
            Add("Ldelem_R4|Ldelem_R8|Ldelem_Ref|Ldelem_U1|Ldelem_U2|Ldelem_U4|Ldelema|Ldfld|Ldflda|Ldftn");
            Add("Ldind_I|Ldind_I1|Ldind_I2|Ldind_I4|Ldind_I8|Ldind_R4|Ldind_R8|Ldind_Ref|Ldind_U1|Ldind_U2");
            Add("Ldind_U4|Ldlen|Ldloc|Ldloc_0|Ldloc_1|Ldloc_2|Ldloc_3|Ldloc_S|Ldloca|Ldloca_S|Ldnull|Ldobj");
            Add("Ldsfld|Ldsflda|Ldstr|Ldtoken|Ldvirtftn|Leave|Leave_S|Localloc|Managed|Mkrefany|Mul|Mul_Ovf");
            Add("Mul_Ovf_Un|Neg|Newarr|Newobj|Nop|Not|Or|Pop|Prefix1|Prefix2|Prefix3|Prefix4|Prefix5|Prefix6");
            Add("Prefix7|Prefixref|Refanytype|Refanyval|Rem|Rem_Un|Ret|Rethrow|Shl|Shr|Shr_Un|Sizeof|Starg");
            Add("Starg_S|Stelem_I|Stelem_I1|Stelem_I2|Stelem_I4|Stelem_I8|Stelem_R4|Stelem_R8|Stelem_Ref|Stfld");
            Add("Stind_I|Stind_I1|Stind_I2|Stind_I4|Stind_I8|Stind_R4|Stind_R8|Stind_Ref|Stloc|Stloc_0|Stloc_1");
            Add("Stloc_2|Stloc_3|Stloc_S|Stobj|Stsfld|Sub|Sub_Ovf|Sub_Ovf_Un|Switch|Tailcall|Throw|Unaligned");
            Add("Unbox|Volatile|Void|Xor|Inc|over|stelem|ldelem");
            Add("Byte|SByte|Int16|Int32|Int64|UInt16|UInt32|UInt64|Single|Double|Boolean|IntPtr|UIntPtr|Object|String");
            // ".maxstack" and ".locals" stay whole words because '.' is a word character.
            Add("IL_0000|IL_0001|IL_0002|IL_0003|.maxstack|.locals");
        }
    }
}
