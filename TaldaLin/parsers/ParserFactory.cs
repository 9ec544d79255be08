/*
 * Builds, by name, the processor trees that turn HTML status page text into objects. "status" and
 * "statusMap" produce a List whose items come from "computerStatus" and "computerStatusMap", and
 * "computerStatus" in turn hands each service row to "serviceComputerStatus". The nested trees are
 * reached at run time through CallParser, which asks this factory again by name, so every nested
 * call builds a fresh tree. Processors in a list run in order, and every Replacer changes the text
 * seen by the processors after it, so the order of the additions below is part of the logic.
 */
using TaldaLin;
using TaldaLin.parsers.impl;
using TaldaLin.transformers.impl;

namespace TaldaLin.parsers
{
    public class ParserFactory
    {
		/// <summary>
		/// Returns a new tree on each call. Names are compared exactly, so case matters, and any
		/// name not handled below gives null.
		/// </summary>
		public static Parser GetInstance(string parserName)
		{
			// List of computers: the character references below are replaced in the whole page,
			// then every computer row is cut out and parsed with "computerStatus", and each result
			// is added to the list.
			if (parserName == "status")
			{
                Parser mainParser = new Parser();
                // ObjectType "List" makes Parser create a List<object>, which supplies the Add
                // method named as the postback below.
                mainParser.ObjectType = "List"; 

				// Each Replacer swaps one character reference for the character given as
				// ReplaceString, across the whole text. These run before the rows are cut out, so
				// every row's text is already converted.
				Replacer replacer = new Replacer();
                replacer.SearchString = "&#45;";
                replacer.ReplaceString = "-";
				mainParser.Processors.Add(replacer);
                
				replacer = new Replacer();
                replacer.SearchString = "&#37;";
                replacer.ReplaceString = "%";
                mainParser.Processors.Add(replacer);

				replacer = new Replacer();
                replacer.SearchString = "&#43;";
                replacer.ReplaceString = "+";
                mainParser.Processors.Add(replacer);

				replacer = new Replacer();
                replacer.SearchString = "&#58;";
                replacer.ReplaceString = ":";
                mainParser.Processors.Add(replacer);

				replacer = new Replacer();
                replacer.SearchString = "&#61;";
                replacer.ReplaceString = "=";
                mainParser.Processors.Add(replacer);
                
				replacer = new Replacer();
                replacer.SearchString = "&#44;";
                replacer.ReplaceString = ",";
                mainParser.Processors.Add(replacer);

				replacer = new Replacer();
                replacer.SearchString = "&#46;";
                replacer.ReplaceString = ".";
                mainParser.Processors.Add(replacer);

				replacer = new Replacer();
                replacer.SearchString = "&#95;";
                replacer.ReplaceString = "_";
                mainParser.Processors.Add(replacer);

                replacer = new Replacer();
                replacer.SearchString = "&#47;";
                replacer.ReplaceString = "/";
                mainParser.Processors.Add(replacer);

                replacer = new Replacer();
                replacer.SearchString = "&#40;";
                replacer.ReplaceString = "(";
                mainParser.Processors.Add(replacer);

                replacer = new Replacer();
                replacer.SearchString = "&#41;";
                replacer.ReplaceString = ")";
                mainParser.Processors.Add(replacer);
                
				// A row starts at the status cell and ends at the colspan cell, and the text
				// between rows is skipped.
				EachOccurencer eachComputer = new EachOccurencer();
				eachComputer.BeginToken = "<TR>\n<TD CLASS='status";
				eachComputer.EndToken = "<TD colspan=6></TD>";
				
				/* Call computerStatus parse with the computer td */
				CallParser callComputerStatusParser = new CallParser();
				callComputerStatusParser.Name = "computerStatus"; 
				callComputerStatusParser.PostbackMethodName = "Add"; /* if not empty adds to List */
				
				// The CallParser receives the row text with the list as Object; after
				// "computerStatus" has built a computer from the row, it calls Add on the list
				// with that computer.
				eachComputer.Processors.Add(callComputerStatusParser);

				
				mainParser.Processors.Add(eachComputer);
				
				return mainParser;
			}
			else if(parserName == "computerStatus")
			{
                Parser mainParser = new Parser();
                // Builds one BrabeTra.Computer from a row: first the host name, then the service
                // lines. ObjectFactory looks the type name up in the assembly files beside the
                // library; if none defines it, Object is null.
                mainParser.ObjectType = "BrabeTra.Computer";  

				// Host extraction runs before the replacers because its begin tokens contain
				// statusOdd and statusEven, which the replacers below remove; after that removal
				// these tokens could no longer match.
				EachOccurencer eachHostPropertyParser = new EachOccurencer();
				eachHostPropertyParser.BeginToken = "<TD align=left valign=center CLASS='statusOdd'><A HREF='extinfo.cgi?type=1&host=";
				eachHostPropertyParser.EndToken = "' title='";
				
				// Sets the public field Host to the text between the tokens, which is the part
				// after host= up to the next "' title='".
				PropertyInvoker propertyParser = new PropertyInvoker(); 
				propertyParser.Name = "Host";

				eachHostPropertyParser.Processors.Add(propertyParser);

				mainParser.Processors.Add(eachHostPropertyParser); 

				// Even rows need their own begin token. Both occurrencers share one
				// PropertyInvoker, so if both tokens occur, the even one runs later and its value
				// is the one kept.
				eachHostPropertyParser = new EachOccurencer();
				eachHostPropertyParser.BeginToken = "<TD align=left valign=center CLASS='statusEven'><A HREF='extinfo.cgi?type=1&host=";
				eachHostPropertyParser.EndToken = "' title='";
				eachHostPropertyParser.Processors.Add(propertyParser);

				mainParser.Processors.Add(eachHostPropertyParser); 


                // The replacers from here on strip class names and attributes so that the cells of
                // every status read alike. For example, CLASS='statusOK' becomes CLASS='', and the
                // "~" replacement further down depends on that form.
                Replacer replacer = new Replacer();
                replacer.SearchString = "<TR>\n</TR>\n</TABLE>\n</TD>\n</TR>";
                replacer.ReplaceString = "";
                mainParser.Processors.Add(replacer); 

                replacer = new Replacer();
                replacer.SearchString = "statusOdd";
                replacer.ReplaceString = "";
                mainParser.Processors.Add(replacer);

                replacer = new Replacer();
                replacer.SearchString = "statusEven";
                replacer.ReplaceString = "";
                mainParser.Processors.Add(replacer);

                replacer = new Replacer();
                replacer.SearchString = " nowrap";
                replacer.ReplaceString = "";
                mainParser.Processors.Add(replacer);

                replacer = new Replacer();
                replacer.SearchString = "statusOK";
                replacer.ReplaceString = "";
                mainParser.Processors.Add(replacer);

                replacer = new Replacer();
                replacer.SearchString = "statusWARNING";
                replacer.ReplaceString = "";
                mainParser.Processors.Add(replacer);

                replacer = new Replacer();
                replacer.SearchString = "statusBGWARNING";
                replacer.ReplaceString = "";
                mainParser.Processors.Add(replacer);

                replacer = new Replacer();
                replacer.SearchString = "statusCRITICAL";
                replacer.ReplaceString = "";
                mainParser.Processors.Add(replacer);

                replacer = new Replacer();
                replacer.SearchString = "statusBGCRITICAL";
                replacer.ReplaceString = "";
                mainParser.Processors.Add(replacer);

                replacer = new Replacer();
                replacer.SearchString = " valign='center'";
                replacer.ReplaceString = "";
                mainParser.Processors.Add(replacer);


                // Collapses the markup between the link end and the next cell into a single </TD>,
                // so that where "\n<TD CLASS=''>" follows, the next replacer turns the whole
                // boundary into "~".
                replacer = new Replacer();
                replacer.SearchString = "</A></TD></TR>\n</TABLE>\n</TD>\n<TD ALIGN=RIGHT CLASS=''>\n<TABLE BORDER=0 cellspacing=0 cellpadding=0>\n</TABLE></TD>";
                replacer.ReplaceString = "</TD>";
                mainParser.Processors.Add(replacer);

                // Turns each cell boundary into "~", the separator that "serviceComputerStatus"
                // splits on. It only matches once the class names above are gone.
                replacer = new Replacer();
                replacer.SearchString = "</TD>\n<TD CLASS=''>";
                replacer.ReplaceString = "~";
                mainParser.Processors.Add(replacer);

                replacer = new Replacer();
                replacer.SearchString = "</A></TD></TR>\n</TABLE>\n</TD>\n<TD ALIGN=RIGHT CLASS=''>\n<TABLE BORDER=0 cellspacing=0 cellpadding=0>\n</TABLE></TD>";
                replacer.ReplaceString = "~";
                mainParser.Processors.Add(replacer);
               


		
				// A service row starts at the service link and ends at this token. Its text still
				// holds the "~" separators and is handed to "serviceComputerStatus".
				EachOccurencer serviceLine = new EachOccurencer();
				serviceLine.BeginToken = "'><A HREF='extinfo.cgi?type=2&host=";
				serviceLine.EndToken = "sp;</TD>\n</TR>";
				
				// AddService is called on the computer with each service object that the nested
				// parser builds.
				CallParser serviceCallParser = new CallParser();
				serviceCallParser.Name = "serviceComputerStatus"; 
				serviceCallParser.PostbackMethodName = "AddService";
				
				serviceLine.Processors.Add(serviceCallParser);
                mainParser.Processors.Add(serviceLine); 
				
				return mainParser;
			}
            else if (parserName == "serviceComputerStatus")
            {
                // Builds one BrabeTra.Service from a service row.
                Parser mainParser = new Parser();
                mainParser.ObjectType = "BrabeTra.Service";  

                EachOccurencer service = new EachOccurencer();

                // Takes the text after a "'>" up to the next "&nb"; a further "'>" before that
                // "&nb" stays inside the section.
                service.BeginToken = "'>";
                service.EndToken = "&nb";

                // Splits each section on "~", and each child reads the piece at its Argument
                // index. For example, the section "a~b~c~d~e~f" gives Name "a", Status "b",
                // SetLastCheck("c"), Attempt "e" and Information "f", with index 3 unused. A
                // section with fewer than six pieces makes the index lookup throw.
                Splitter splitter = new Splitter();
                splitter.CharsString = "~";

                TaldaLin.parsers.impl.PropertyInvoker serviceName = new TaldaLin.parsers.impl.PropertyInvoker();
                serviceName.Name = "Name";
                serviceName.Argument = 0;

                splitter.Processors.Add(serviceName);

                TaldaLin.parsers.impl.PropertyInvoker status = new TaldaLin.parsers.impl.PropertyInvoker();
                status.Name = "Status";
                status.Argument = 1;

                splitter.Processors.Add(status);

                TaldaLin.parsers.impl.PropertyInvoker attempt = new TaldaLin.parsers.impl.PropertyInvoker();
                attempt.Name = "Attempt";
                attempt.Argument = 4;
                splitter.Processors.Add(attempt);


                TaldaLin.parsers.impl.PropertyInvoker information = new TaldaLin.parsers.impl.PropertyInvoker();
                information.Name = "Information";
                information.Argument = 5;
                splitter.Processors.Add(information);

                // LastCheck is set through a method called with the piece at index 2 as its one
                // argument, not through a field.
                TaldaLin.parsers.impl.MethodInvoker methodParser = new TaldaLin.parsers.impl.MethodInvoker();
                methodParser.Name = "SetLastCheck"; 
                methodParser.Argument = 2;

                splitter.Processors.Add(methodParser);

                service.Processors.Add(splitter);

                mainParser.Processors.Add(service);
               
				return mainParser;
            }
            else if(parserName== "statusMap")
            {
                // Map of hosts: every host popup in the page becomes one computer, added to the
                // list through "computerStatusMap".
                Parser mainParser = new Parser();
				mainParser.ObjectType = "List";
                EachOccurencer allHost = new EachOccurencer();

                // The popup text starts after the table tag inside the showPopup call and ends
                // where the call's closing quote and event argument begin.
                allHost.BeginToken = "showPopup(\"<table border=0 cellpadding=0 cellspacing=5>";
                allHost.EndToken = "\",event)' onMouseOut='";

                CallParser callComputerStatusParser = new CallParser();
                callComputerStatusParser.Name = "computerStatusMap"; 
                callComputerStatusParser.PostbackMethodName = "Add"; /* if not empty adds to List */
				
                allHost.Processors.Add(callComputerStatusParser);

				
                mainParser.Processors.Add(allHost);
				
				return mainParser;
            }
            else if (parserName == "computerStatusMap")
            {
                // Builds one computer from a popup. Markup is stripped so that each table row
                // becomes a line of the form "Label:value", then each line is matched on its
                // label.
                Parser mainParser = new Parser(); 
				mainParser.ObjectType = "BrabeTra.Computer";

                TaldaLin.transformers.impl.Replacer replacer = new TaldaLin.transformers.impl.Replacer();

                // </tr> becomes a newline before the other tags are removed, which gives one line
                // per row.
                replacer.SearchString = "</tr>";
                replacer.ReplaceString = "\n";
                mainParser.Processors.Add(replacer);

                replacer = new TaldaLin.transformers.impl.Replacer();
                replacer.SearchString = "<tr>";
                replacer.ReplaceString = "";
                mainParser.Processors.Add(replacer);

                replacer = new TaldaLin.transformers.impl.Replacer();
                // The search string contains a literal backslash before each quote, so it matches
                // the escaped form of the cell tag as it appears in the popup text.
                replacer.SearchString = "<td class=\\\"popupText\\\">";
                replacer.ReplaceString = "";
                mainParser.Processors.Add(replacer);

                replacer = new TaldaLin.transformers.impl.Replacer();
                replacer.SearchString = "</td>";
                replacer.ReplaceString = "";
                mainParser.Processors.Add(replacer);

                replacer = new TaldaLin.transformers.impl.Replacer();
                replacer.SearchString = "<b>";
                replacer.ReplaceString = "";
                mainParser.Processors.Add(replacer);

                replacer = new TaldaLin.transformers.impl.Replacer();
                replacer.SearchString = "</b>";
                replacer.ReplaceString = "";
                mainParser.Processors.Add(replacer);

                replacer = new TaldaLin.transformers.impl.Replacer();
                replacer.SearchString = "<u>";
                replacer.ReplaceString = "";
                mainParser.Processors.Add(replacer);

                replacer = new TaldaLin.transformers.impl.Replacer();
                replacer.SearchString = "</u>";
                replacer.ReplaceString = "";
                mainParser.Processors.Add(replacer);

                replacer = new TaldaLin.transformers.impl.Replacer();
                replacer.SearchString = "<font color=green>";
                replacer.ReplaceString = "";
                mainParser.Processors.Add(replacer);

                replacer = new TaldaLin.transformers.impl.Replacer();
                replacer.SearchString = "<font color=red>";
                replacer.ReplaceString = "";
                mainParser.Processors.Add(replacer);

                replacer = new TaldaLin.transformers.impl.Replacer();
                replacer.SearchString = "<font color=orange>";
                replacer.ReplaceString = "";
                mainParser.Processors.Add(replacer);

                replacer = new TaldaLin.transformers.impl.Replacer();
                replacer.SearchString = "</font>";
                replacer.ReplaceString = "";
                mainParser.Processors.Add(replacer);

                // Argument 1 has no effect on these replacers here: Parser.Parse ignores Argument
                // and applies every transformer to the whole popup text.
                replacer = new TaldaLin.transformers.impl.Replacer();
                replacer.SearchString = "&#46;";
                replacer.ReplaceString = ".";
                replacer.Argument = 1;
                mainParser.Processors.Add(replacer);

                replacer = new TaldaLin.transformers.impl.Replacer();
                replacer.SearchString = "&#45;";
                replacer.ReplaceString = "-";
                replacer.Argument = 1;
                mainParser.Processors.Add(replacer);

                // </table> also becomes a newline.
                TaldaLin.transformers.impl.Replacer finalReplacer = new TaldaLin.transformers.impl.Replacer();
                finalReplacer.SearchString = "</table>";
                finalReplacer.ReplaceString = "\n";
                finalReplacer.Argument = 1;
                mainParser.Processors.Add(finalReplacer);

                // Removing <br> after the other replacements joins the text on both sides of it
                // rather than starting a new line.
                TaldaLin.transformers.impl.Replacer lineBreakReplacer = new TaldaLin.transformers.impl.Replacer();
                lineBreakReplacer.SearchString = "<br>";
                lineBreakReplacer.ReplaceString = "";
                lineBreakReplacer.Argument = 1;
                mainParser.Processors.Add(lineBreakReplacer);


                // EachLiner hands every line, split on \n and \r, to the Splitter.
                TaldaLin.parsers.impl.EachLiner eachLineParser = new TaldaLin.parsers.impl.EachLiner();
                TaldaLin.parsers.impl.Splitter splitter = new TaldaLin.parsers.impl.Splitter();
                // Splitting on ":" leaves the label at index 0 and the value at index 1. A value
                // that itself contains ":" is cut there, because only index 1 is passed on.
                splitter.CharsString = ":";


                // Each Caser reads the label at index 0 and runs its child only when the label
                // equals Value exactly. For example, the line "Alias:web1" sets Alias to "web1",
                // and the other Casers do nothing.
                TaldaLin.parsers.impl.Caser caserName = new TaldaLin.parsers.impl.Caser();
                caserName.Argument = 0;
                caserName.Value = "Name";

                TaldaLin.parsers.impl.PropertyInvoker computerName = new TaldaLin.parsers.impl.PropertyInvoker();
                computerName.Name = "Host";
                computerName.Argument = 1;

                caserName.Processors.Add(computerName);


                TaldaLin.parsers.impl.Caser caserAlias = new TaldaLin.parsers.impl.Caser();
                caserAlias.Argument = 0;
                caserAlias.Value = "Alias";

                TaldaLin.parsers.impl.PropertyInvoker computerAlias = new TaldaLin.parsers.impl.PropertyInvoker();
                computerAlias.Name = "Alias";
                computerAlias.Argument = 1;

                caserAlias.Processors.Add(computerAlias);

                
                TaldaLin.parsers.impl.Caser caserState = new TaldaLin.parsers.impl.Caser();
                caserState.Argument = 0;
                caserState.Value = "State";

                TaldaLin.parsers.impl.PropertyInvoker computerState = new TaldaLin.parsers.impl.PropertyInvoker();
                computerState.Name = "State";
                computerState.Argument = 1;

                caserState.Processors.Add(computerState);


                TaldaLin.parsers.impl.Caser caserAddress = new TaldaLin.parsers.impl.Caser();
                caserAddress.Argument = 0;
                caserAddress.Value = "Address";

                TaldaLin.parsers.impl.PropertyInvoker computerIp = new TaldaLin.parsers.impl.PropertyInvoker();
                computerIp.Name = "Ip";
                computerIp.Argument = 1;

                caserAddress.Processors.Add(computerIp);


                TaldaLin.parsers.impl.Caser caserParent = new TaldaLin.parsers.impl.Caser();
                caserParent.Argument = 0;
                // The label must match exactly, including the space and the parentheses.
                caserParent.Value = "Parent Host(s)";

                // Parent hosts and services go to methods, which are called once per matching line
                // with the value string.
                TaldaLin.parsers.impl.MethodInvoker computerParent = new TaldaLin.parsers.impl.MethodInvoker();
                computerParent.Name = "AddParentHosts";
                computerParent.Argument = 1;

                caserParent.Processors.Add(computerParent);

                TaldaLin.parsers.impl.Caser caserServices = new TaldaLin.parsers.impl.Caser();
                caserServices.Argument = 0;
                caserServices.Value = "Services";

                TaldaLin.parsers.impl.MethodInvoker services = new TaldaLin.parsers.impl.MethodInvoker();
                services.Name = "AddStatus";
                services.Argument = 1;

                caserServices.Processors.Add(services);

                // All six Casers see every line, and since their Values all differ, at most one of
                // them matches a given line.
                splitter.Processors.Add(caserName);
                splitter.Processors.Add(caserAlias);
                splitter.Processors.Add(caserState);
                splitter.Processors.Add(caserAddress);
                splitter.Processors.Add(caserParent);
                splitter.Processors.Add(caserServices);


                eachLineParser.Processors.Add(splitter);
                mainParser.Processors.Add(eachLineParser);

                return mainParser;

                
            }

			// CallParser uses the result without a null check, so a Name it passes that is not
			// handled above ends in a NullReferenceException there.
			return null;
		}
    }
}
