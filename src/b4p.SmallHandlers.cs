/*
 * UI event handlers that each run one action, pass any exception to ShowError tagged with the
 * handler's name so none escapes, and return an empty string.
 */
using System;

namespace Telnorel
{
	public partial class b4p
	{
		string _mnuapphelp_click ()
{
try {
// Opens the help page in the b4pdir folder with the program named in var_browser.
Other.Shell(var_browser,b4pdir+"\\kogaku-help.htm");
 
} catch (Exception e) {
ShowError(e,"_mnuapphelp_click");
 }
return "";
}

		string _cmbccdobj_selectionchanged (string var_index,string var_value)
{
try {
_calculateccdfield();
 
} catch (Exception e) {
ShowError(e,"_cmbccdobj_selectionchanged");
 }
return "";
}

		private string _numtemp_valuechanged (
) {
try { 
_computedewpoint();
 } 
catch (Exception e) { 
ShowError(e, "_numtemp_valuechanged");
 };
return "";
}

		string _mnusimperformance_click ()
{
try {
_frmsimulate.show();
 
} catch (Exception e) {
ShowError(e,"_mnusimperformance_click");
 }
return "";
}

	}
}
