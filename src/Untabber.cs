/*
 * Removes the tab indentation shared by all lines of a text. A first pass finds the smallest count
 * of leading tabs over lines holding other characters, and a second pass deletes that many tabs
 * from each line start. An optional static Logger receives the minimum.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using LPCoder;
using System.Text;

namespace LPCodeRecognizer
{
	public class Untabber
	{
		static public Action<string> Logger;

		static void log(string s)
		{
			if( Logger != null) Logger(s);
		}

		static public string ReduceLeftTabs( string text)
		{
			// find min tabs while skip line with tab only
			bool nonTabs = false;
			bool nonTabsLine = false;
			int minTabs = int.MaxValue;
			int tabs = 0;
			foreach( char c in text)
			{
				switch(c)
				{
				case '\n': case '\r':
					if( nonTabs && tabs < minTabs)
						minTabs = tabs;
					nonTabs = false;
					nonTabsLine = false;
					tabs = 0;
				break;
				
				case '\t':
					// Tabs after a space stop counting, so "\t \tx" counts 1.
					if( ! nonTabsLine && ! nonTabs)
						tabs ++;
				break;
				
				case ' ':
					nonTabsLine = true;
				break;
				
				default:
					nonTabs = true;
				break;
				}
			}
			if( nonTabs && tabs < minTabs)
				minTabs = tabs;
			 
			log( "minTabs=" + minTabs);
			
			// If no line holds text, minTabs stays int.MaxValue and every leading tab is removed.
			if( minTabs != 0)
			{
				// remove tabs
				StringBuilder sb = new StringBuilder( text);
				int remLen = minTabs;
				
				for( int i= 0; i < sb.Length; i ++)
				{
					switch( sb[i])
					{
					case '\n': case '\r':
						remLen = minTabs;
					break;
					
					case '\t':
						if(  remLen > 0)
						{
							sb.Remove( i, 1);
							// Step back so the character shifted into position i is examined next.
							i --;
							remLen --;
						}
					break;
					
					default:
						remLen = 0;
					break;
					}
				}
				
				text = sb.ToString();
			}

			return text;
		}
	}
}
