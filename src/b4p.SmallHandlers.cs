using System;

namespace Telnorel
{
	public partial class b4p
	{
		/// <summary>
		/// Each handler catches its own exception and passes its name to ShowError, then returns an
		/// empty string whether or not the action failed.
		/// </summary>
		string _mnuapphelp_click ()
{string functionReturnValue = "";
try {
// The help file path is built by appending to b4pdir with a backslash, so it resolves only under
// the directory b4pdir names.
Other.Shell(var_browser,b4pdir+"\\kogaku-help.htm");
 
} catch (Exception e27) {
ShowError(e27,"_mnuapphelp_click");
 }
return functionReturnValue;
}

		string _cmbccdobj_selectionchanged (string var_index,string var_value)
{string functionReturnValue = "";
try {
_calculateccdfield();
 
} catch (Exception e6) {
ShowError(e6,"_cmbccdobj_selectionchanged");
 }
return functionReturnValue;
}

		private string _numtemp_valuechanged (
) {string _returnValue = "";
try { 
_computedewpoint();
 } 
catch (Exception e) { 
ShowError(e, "_numtemp_valuechanged");
 };
return _returnValue;
}

		string _mnusimperformance_click ()
{string functionReturnValue = "";
try {
_frmsimulate.show();
 
} catch (Exception e39) {
ShowError(e39,"_mnusimperformance_click");
 }
return functionReturnValue;
}

	}
}
