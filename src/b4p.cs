/*
 * Holds the runtime state of a forms application and starts it: a large set of control references,
 * string-typed globals, and shared hashtables of named controls, streams and subs. Main only
 * constructs b4p, and the constructor does all the work: it sets up helper objects, finds the
 * program directory and platform flag, then calls initialize, _globals and _app_start in that
 * order and runs the message loop on shownForm if one was set. Each shown handler wraps its body
 * in try/catch and sends failures to ShowError, which pauses enabled timers while asking whether
 * to continue. CloseProgram tears the shared state down, and numeric globals are kept as text and
 * parsed with the invariant culture.
 */
using System;

namespace Telnorel {

    public partial class b4p {
        public System.Collections.CaseInsensitiveComparer caseNotCompare;
        public System.Collections.Comparer caseCompare;
        public CCompareNumbers numbersCompare;
        /// <summary>
        /// Created in the constructor with a reference to this instance, right after
        /// CEnhancedObject.
        /// </summary>
        private Other Other;

        /// <summary>
        /// ShowError closes this form when the user chooses to stop, and CloseProgram skips closing
        /// it while closing every other form in htControls.
        /// </summary>
        public Telnorel.EnhancedControls.CEnhancedForm mainForm = null;
        /// <summary>
        /// If this is non-null once _app_start returns, the constructor passes it to
        /// Application.Run; CloseProgram sets it back to null.
        /// </summary>
        public Telnorel.EnhancedControls.CEnhancedForm shownForm = null;
        public System.Drawing.Color transColor = System.Drawing.Color.Violet;

        public System.Drawing.SolidBrush foreBrush = new System.Drawing.SolidBrush(System.Drawing.Color.Violet);
        /// <summary>
        /// Created in the constructor; AddRuntimeEvent hands it objects that do not implement
        /// IEnhancedControl, and CloseProgram clears its htShemotAzamim table.
        /// </summary>
        public Telnorel.EnhancedControls.CEnhancedObject CEnhancedObject = null;
        /// <summary>
        /// Once set, by ShowError on "No" or by CloseProgram, any later ShowError call returns true
        /// at once without showing a dialog.
        /// </summary>
        public bool quitFlag = false;
        public System.Collections.Hashtable htSubs = new System.Collections.Hashtable();
        /// <summary>
        /// Keyed by control name; AddRuntimeEvent looks names up here, ShowError scans it for
        /// running timers, and CloseProgram closes, disposes and then clears every entry.
        /// </summary>
        public System.Collections.Hashtable htControls = new System.Collections.Hashtable();
        public System.Text.ASCIIEncoding ae = new System.Text.ASCIIEncoding();
        public string sender = "";
        /// <summary>
        /// Set in the constructor to "MM/dd/yyyy" and "HH:mm".
        /// </summary>
        public string dateFormat, timeFormat;
        /// <summary>
        /// Every value must implement IStream, because CloseProgram casts each entry to IStream
        /// before calling Close.
        /// </summary>
        public System.Collections.Hashtable htStreams = new System.Collections.Hashtable();

        private string[] localVars = null;
        private System.Random rnd = new Random();
        /// <summary>
        /// All control fields start null; a handler that uses one while it is still null, such as
        /// _mnuperf_click reading _txtp, throws NullReferenceException and ends up in ShowError.
        /// </summary>
        Telnorel.EnhancedControls.CEnhancedForm _frmabout = null;
        Telnorel.EnhancedControls.CEnhancedLabel _lababout = null;
        Telnorel.EnhancedControls.CEnhancedForm _frmselecteyepiece = null;
        Telnorel.EnhancedControls.CEnhancedImageButton _imagebutton36 = null;
        Telnorel.EnhancedControls.CEnhancedButton _cmdcanceleyepiece = null;
        Telnorel.EnhancedControls.CEnhancedButton _cmdselecteyepiece = null;
        Telnorel.EnhancedControls.CEnhancedTable _tblepc = null;
        Telnorel.EnhancedControls.CEnhancedMenu _mnuepcfilters = null;
        Telnorel.EnhancedControls.CEnhancedMenu _mnufilternarrow = null;
        Telnorel.EnhancedControls.CEnhancedMenu _mnufilterwide = null;
        Telnorel.EnhancedControls.CEnhancedMenu _mnufilter2inch = null;
        Telnorel.EnhancedControls.CEnhancedMenu _mnufilter125 = null;
        Telnorel.EnhancedControls.CEnhancedMenu _mnufilterreseteyepieces = null;
        Telnorel.EnhancedControls.CEnhancedForm _frmselectscope = null;
        Telnorel.EnhancedControls.CEnhancedImageButton _imagebutton37 = null;
        Telnorel.EnhancedControls.CEnhancedButton _cmdcancelscope = null;
        Telnorel.EnhancedControls.CEnhancedButton _cmdselectscope = null;
        Telnorel.EnhancedControls.CEnhancedTable _tblsco = null;
        Telnorel.EnhancedControls.CEnhancedMenu _mnufiltersco = null;
        Telnorel.EnhancedControls.CEnhancedMenu _mnufilterastrograph = null;
        Telnorel.EnhancedControls.CEnhancedMenu _mnufilterdallkirkham = null;
        Telnorel.EnhancedControls.CEnhancedMenu _mnufilterdobsonian = null;
        Telnorel.EnhancedControls.CEnhancedMenu _mnufilterklevstov = null;
        Telnorel.EnhancedControls.CEnhancedMenu _mnufiltermaktsutov = null;
        Telnorel.EnhancedControls.CEnhancedMenu _mnufilternewton = null;
        Telnorel.EnhancedControls.CEnhancedMenu _mnufilterrefractor = null;
        Telnorel.EnhancedControls.CEnhancedMenu _mnufilterrc = null;
        Telnorel.EnhancedControls.CEnhancedMenu _mnufiltercassegrain = null;
        Telnorel.EnhancedControls.CEnhancedMenu _mnumanufacturerscopes = null;
        Telnorel.EnhancedControls.CEnhancedMenu _mnumfccelestron = null;
        Telnorel.EnhancedControls.CEnhancedMenu _mnumfckasai = null;
        Telnorel.EnhancedControls.CEnhancedMenu _mnumfckenko = null;
        Telnorel.EnhancedControls.CEnhancedMenu _mnumfcmeade = null;
        Telnorel.EnhancedControls.CEnhancedMenu _mnumfcorion = null;
        Telnorel.EnhancedControls.CEnhancedMenu _mnumfcsaxon = null;
        Telnorel.EnhancedControls.CEnhancedMenu _mnumfctakahashi = null;
        Telnorel.EnhancedControls.CEnhancedMenu _mnumfctelevue = null;
        Telnorel.EnhancedControls.CEnhancedMenu _mnumfctmb = null;
        Telnorel.EnhancedControls.CEnhancedMenu _mnumfcvixen = null;
        Telnorel.EnhancedControls.CEnhancedMenu _mnufilterresetscopes = null;
        Telnorel.EnhancedControls.CEnhancedForm _frmaperture = null;
        Telnorel.EnhancedControls.CEnhancedImageButton _imagebutton40 = null;
        Telnorel.EnhancedControls.CEnhancedLabel _labap = null;
        Telnorel.EnhancedControls.CEnhancedCombo _cmbaperture = null;
        Telnorel.EnhancedControls.CEnhancedForm _frmreallimmag = null;
        Telnorel.EnhancedControls.CEnhancedImageButton _imagebutton45 = null;
        Telnorel.EnhancedControls.CEnhancedLabel _label38 = null;
        Telnorel.EnhancedControls.CEnhancedLabel _label40 = null;
        Telnorel.EnhancedControls.CEnhancedLabel _labtheoretic = null;
        Telnorel.EnhancedControls.CEnhancedLabel _labrealistic = null;
        Telnorel.EnhancedControls.CEnhancedLabel _label36 = null;
        Telnorel.EnhancedControls.CEnhancedLabel _label35 = null;
        Telnorel.EnhancedControls.CEnhancedLabel _label34 = null;
        Telnorel.EnhancedControls.CEnhancedLabel _label33 = null;
        Telnorel.EnhancedControls.CEnhancedLabel _label32 = null;
        Telnorel.EnhancedControls.CEnhancedNumUpDown _numrealobstruction = null;
        Telnorel.EnhancedControls.CEnhancedNumUpDown _numrealtransmittance = null;
        Telnorel.EnhancedControls.CEnhancedNumUpDown _numrealvisibility = null;
        Telnorel.EnhancedControls.CEnhancedNumUpDown _numrealpupil = null;
        Telnorel.EnhancedControls.CEnhancedNumUpDown _numrealap = null;
        Telnorel.EnhancedControls.CEnhancedForm _frmccdobjective = null;
        Telnorel.EnhancedControls.CEnhancedImageButton _imagebutton41 = null;
        Telnorel.EnhancedControls.CEnhancedCombo _cmbcamlens = null;
        Telnorel.EnhancedControls.CEnhancedNumUpDown _numobjfl = null;
        Telnorel.EnhancedControls.CEnhancedCombo _cmbccdobj = null;
        Telnorel.EnhancedControls.CEnhancedMenu _mnuccdobj = null;
        Telnorel.EnhancedControls.CEnhancedForm _frmsimulate = null;
        Telnorel.EnhancedControls.CEnhancedImageButton _imagebutton46 = null;
        Telnorel.EnhancedControls.CEnhancedLabel _label47 = null;
        Telnorel.EnhancedControls.CEnhancedNumUpDown _numobs = null;
        Telnorel.EnhancedControls.CEnhancedLabel _labexp = null;
        Telnorel.EnhancedControls.CEnhancedLabel _labfov = null;
        Telnorel.EnhancedControls.CEnhancedLabel _labmag = null;
        Telnorel.EnhancedControls.CEnhancedLabel _label13 = null;
        Telnorel.EnhancedControls.CEnhancedLabel _label12 = null;
        Telnorel.EnhancedControls.CEnhancedLabel _label11 = null;
        Telnorel.EnhancedControls.CEnhancedLabel _label10 = null;
        Telnorel.EnhancedControls.CEnhancedNumUpDown _numfov = null;
        Telnorel.EnhancedControls.CEnhancedNumUpDown _numepc = null;
        Telnorel.EnhancedControls.CEnhancedNumUpDown _numflg = null;
        Telnorel.EnhancedControls.CEnhancedNumUpDown _numapt = null;
        Telnorel.EnhancedControls.CEnhancedLabel _label21 = null;
        Telnorel.EnhancedControls.CEnhancedLabel _label22 = null;
        Telnorel.EnhancedControls.CEnhancedLabel _label23 = null;
        Telnorel.EnhancedControls.CEnhancedForm _frmbino = null;
        Telnorel.EnhancedControls.CEnhancedImageButton _imagebutton47 = null;
        Telnorel.EnhancedControls.CEnhancedPanel _panbino = null;
        Telnorel.EnhancedControls.CEnhancedLabel _labbinounit = null;
        Telnorel.EnhancedControls.CEnhancedLabel _labbinodisplay = null;
        Telnorel.EnhancedControls.CEnhancedNumUpDown _numbinofov = null;
        Telnorel.EnhancedControls.CEnhancedNumUpDown _numbinomag = null;
        Telnorel.EnhancedControls.CEnhancedNumUpDown _numbinolens = null;
        Telnorel.EnhancedControls.CEnhancedLabel _label106 = null;
        Telnorel.EnhancedControls.CEnhancedLabel _label105 = null;
        Telnorel.EnhancedControls.CEnhancedLabel _label104 = null;
        Telnorel.EnhancedControls.CEnhancedButton _buttbino8 = null;
        Telnorel.EnhancedControls.CEnhancedButton _buttbino7 = null;
        Telnorel.EnhancedControls.CEnhancedButton _buttbino4 = null;
        Telnorel.EnhancedControls.CEnhancedButton _buttbino6 = null;
        Telnorel.EnhancedControls.CEnhancedButton _buttbino5 = null;
        Telnorel.EnhancedControls.CEnhancedButton _buttbino3 = null;
        Telnorel.EnhancedControls.CEnhancedButton _buttbino2 = null;
        Telnorel.EnhancedControls.CEnhancedButton _buttbino1 = null;
        Telnorel.EnhancedControls.CEnhancedTextBox _txtb = null;
        Telnorel.EnhancedControls.CEnhancedCombo _cmbbino = null;
        Telnorel.EnhancedControls.CEnhancedTable _tblbin = null;
        Telnorel.EnhancedControls.CEnhancedMenu _mnutextb = null;
        Telnorel.EnhancedControls.CEnhancedMenu _mnubinocalc = null;
        Telnorel.EnhancedControls.CEnhancedForm _frmccdfacts = null;
        Telnorel.EnhancedControls.CEnhancedImageButton _labccdcam = null;
        Telnorel.EnhancedControls.CEnhancedLabel _labccd = null;
        Telnorel.EnhancedControls.CEnhancedForm _frmtransit = null;
        Telnorel.EnhancedControls.CEnhancedImageButton _imagebutton48 = null;
        Telnorel.EnhancedControls.CEnhancedImageButton _cmdtransitstop = null;
        Telnorel.EnhancedControls.CEnhancedImageButton _cmdtransitstart = null;
        Telnorel.EnhancedControls.CEnhancedLabel _labtrfstop = null;
        Telnorel.EnhancedControls.CEnhancedLabel _labtrtruefov = null;
        Telnorel.EnhancedControls.CEnhancedLabel _labtrappfov = null;
        Telnorel.EnhancedControls.CEnhancedLabel _label96 = null;
        Telnorel.EnhancedControls.CEnhancedLabel _label95 = null;
        Telnorel.EnhancedControls.CEnhancedLabel _label94 = null;
        Telnorel.EnhancedControls.CEnhancedLabel _label93 = null;
        Telnorel.EnhancedControls.CEnhancedLabel _labtrelapse = null;
        Telnorel.EnhancedControls.CEnhancedLabel _labtr = null;
        Telnorel.EnhancedControls.CEnhancedTimer _timertransit = null;
        Telnorel.EnhancedControls.CEnhancedNumUpDown _numtransit = null;
        Telnorel.EnhancedControls.CEnhancedLabel _label43 = null;
        Telnorel.EnhancedControls.CEnhancedForm _frmbasics = null;
        Telnorel.EnhancedControls.CEnhancedImageButton _imagebutton44 = null;
        Telnorel.EnhancedControls.CEnhancedImageButton _imagebutton43 = null;
        Telnorel.EnhancedControls.CEnhancedLabel _labbasexp = null;
        Telnorel.EnhancedControls.CEnhancedLabel _labbasdew = null;
        Telnorel.EnhancedControls.CEnhancedLabel _label60 = null;
        Telnorel.EnhancedControls.CEnhancedNumUpDown _numfilm = null;
        Telnorel.EnhancedControls.CEnhancedLabel _label59 = null;
        Telnorel.EnhancedControls.CEnhancedLabel _label58 = null;
        Telnorel.EnhancedControls.CEnhancedNumUpDown _numdec = null;
        Telnorel.EnhancedControls.CEnhancedNumUpDown _numfl = null;
        Telnorel.EnhancedControls.CEnhancedImageButton _imgbuttled = null;
        Telnorel.EnhancedControls.CEnhancedLabel _label50 = null;
        Telnorel.EnhancedControls.CEnhancedNumUpDown _numrh = null;
        Telnorel.EnhancedControls.CEnhancedNumUpDown _numtemp = null;
        Telnorel.EnhancedControls.CEnhancedLabel _label49 = null;
        Telnorel.EnhancedControls.CEnhancedCheckBox _chkfht = null;
        Telnorel.EnhancedControls.CEnhancedForm _frmorientation = null;
        Telnorel.EnhancedControls.CEnhancedImageButton _imagebutton39 = null;
        Telnorel.EnhancedControls.CEnhancedLabel _labmark = null;
        Telnorel.EnhancedControls.CEnhancedLabel _labimager = null;
        Telnorel.EnhancedControls.CEnhancedImageButton _imgbutted = null;
        Telnorel.EnhancedControls.CEnhancedImageButton _imgbuttsd = null;
        Telnorel.EnhancedControls.CEnhancedImageButton _imgbuttep = null;
        Telnorel.EnhancedControls.CEnhancedImageButton _imgbuttcd = null;
        Telnorel.EnhancedControls.CEnhancedCombo _cmbteltype = null;
        Telnorel.EnhancedControls.CEnhancedForm _frmccdmatch = null;
        Telnorel.EnhancedControls.CEnhancedImageButton _imagebutton38 = null;
        Telnorel.EnhancedControls.CEnhancedTextBox _txtsee = null;
        Telnorel.EnhancedControls.CEnhancedImageButton _imgbuttmatch = null;
        Telnorel.EnhancedControls.CEnhancedButton _btncalcpix = null;
        Telnorel.EnhancedControls.CEnhancedButton _btncalcfl = null;
        Telnorel.EnhancedControls.CEnhancedTextBox _txtps = null;
        Telnorel.EnhancedControls.CEnhancedLabel _label68 = null;
        Telnorel.EnhancedControls.CEnhancedNumUpDown _numfocallength = null;
        Telnorel.EnhancedControls.CEnhancedNumUpDown _numpixelsize = null;
        Telnorel.EnhancedControls.CEnhancedLabel _label67 = null;
        Telnorel.EnhancedControls.CEnhancedLabel _label66 = null;
        Telnorel.EnhancedControls.CEnhancedNumUpDown _numseeing = null;
        Telnorel.EnhancedControls.CEnhancedCombo _cmbccdmatch = null;
        Telnorel.EnhancedControls.CEnhancedLabel _label69 = null;
        Telnorel.EnhancedControls.CEnhancedForm _frmmain = null;
        Telnorel.EnhancedControls.CEnhancedImageButton _imagebutton42 = null;
        Telnorel.EnhancedControls.CEnhancedTimer _timerreg = null;
        Telnorel.EnhancedControls.CEnhancedButton _cmdfov = null;
        Telnorel.EnhancedControls.CEnhancedTextBox _txtobs = null;
        Telnorel.EnhancedControls.CEnhancedButton _btnccd = null;
        Telnorel.EnhancedControls.CEnhancedImageButton _btncalc = null;
        Telnorel.EnhancedControls.CEnhancedTable _tblccd = null;
        Telnorel.EnhancedControls.CEnhancedButton _cmdepl = null;
        Telnorel.EnhancedControls.CEnhancedCombo _cmbred = null;
        Telnorel.EnhancedControls.CEnhancedCombo _cmbcam = null;
        Telnorel.EnhancedControls.CEnhancedTextBox _txtfov = null;
        Telnorel.EnhancedControls.CEnhancedTextBox _txtoc = null;
        Telnorel.EnhancedControls.CEnhancedTextBox _txtfl = null;
        Telnorel.EnhancedControls.CEnhancedTextBox _txtap = null;
        Telnorel.EnhancedControls.CEnhancedButton _cmdsco = null;
        Telnorel.EnhancedControls.CEnhancedTextBox _txtscope = null;
        Telnorel.EnhancedControls.CEnhancedLabel _label1 = null;
        Telnorel.EnhancedControls.CEnhancedLabel _label2 = null;
        Telnorel.EnhancedControls.CEnhancedLabel _label3 = null;
        Telnorel.EnhancedControls.CEnhancedLabel _label4 = null;
        Telnorel.EnhancedControls.CEnhancedLabel _label5 = null;
        Telnorel.EnhancedControls.CEnhancedLabel _label7 = null;
        Telnorel.EnhancedControls.CEnhancedLabel _label39 = null;
        Telnorel.EnhancedControls.CEnhancedMenu _mnufile = null;
        Telnorel.EnhancedControls.CEnhancedMenu _mnuabout = null;
        Telnorel.EnhancedControls.CEnhancedMenu _mnuregister = null;
        Telnorel.EnhancedControls.CEnhancedMenu _mnuapphelp = null;
        Telnorel.EnhancedControls.CEnhancedMenu _mnuformulae = null;
        Telnorel.EnhancedControls.CEnhancedMenu _mnusep1 = null;
        Telnorel.EnhancedControls.CEnhancedMenu _mnubacklight = null;
        Telnorel.EnhancedControls.CEnhancedMenu _mnuminimize = null;
        Telnorel.EnhancedControls.CEnhancedMenu _mnusep2 = null;
        Telnorel.EnhancedControls.CEnhancedMenu _mnuexit = null;
        Telnorel.EnhancedControls.CEnhancedMenu _mnusim = null;
        Telnorel.EnhancedControls.CEnhancedMenu _mnusimperformance = null;
        Telnorel.EnhancedControls.CEnhancedMenu _mnusimrealmag = null;
        Telnorel.EnhancedControls.CEnhancedMenu _mnusimaperture = null;
        Telnorel.EnhancedControls.CEnhancedMenu _mnutransit = null;
        Telnorel.EnhancedControls.CEnhancedMenu _mnusimorientation = null;
        Telnorel.EnhancedControls.CEnhancedMenu _mnusimbasic = null;
        Telnorel.EnhancedControls.CEnhancedMenu _mnusep3 = null;
        Telnorel.EnhancedControls.CEnhancedMenu _mnubino = null;
        Telnorel.EnhancedControls.CEnhancedMenu _mnusep4 = null;
        Telnorel.EnhancedControls.CEnhancedMenu _mnuccdmatch = null;
        Telnorel.EnhancedControls.CEnhancedMenu _mnuccdobjective = null;
        Telnorel.EnhancedControls.CEnhancedForm _frmperf = null;
        Telnorel.EnhancedControls.CEnhancedImage _imgswap = null;
        Telnorel.EnhancedControls.CEnhancedTextBox _txtp = null;
        Telnorel.EnhancedControls.CEnhancedMenu _mnufov = null;
        Telnorel.EnhancedControls.CEnhancedMenu _mnum31 = null;
        Telnorel.EnhancedControls.CEnhancedMenu _mnum42 = null;
        Telnorel.EnhancedControls.CEnhancedMenu _mnum45 = null;
        Telnorel.EnhancedControls.CEnhancedMenu _mnumoon = null;
        Telnorel.EnhancedControls.CEnhancedMenu _mnusun = null;
        Telnorel.EnhancedControls.CEnhancedMenu _mnutext = null;
        Telnorel.EnhancedControls.CEnhancedMenu _mnuperf = null;
        NotifyIconNS.NotifyIcon _ni = null;
        Registry.Registry _reg = null;
        System.Hardware _hard = null;
        ControlsExDevice.InputBox _input = null;
        FormLib.FormLib _formlib = null;
        /// <summary>
        /// Typed as object because _globals stores arrays in them: string[10] in var_lensfl,
        /// string[3,4] in var_ori and string[11] in var_apt.
        /// </summary>
        private object var_lensfl = null;
        private object var_ori = null;
        private object var_apt = null;
        /// <summary>
        /// Globals are stored as strings, numbers included; a numeric one is parsed with cul where
        /// it is used, and the shown code treats "" as zero, as in _buttbino5_click's check of
        /// var_rad and in CompareEqual.
        /// </summary>
        private string var_oc = "";
        private string var_pi2 = "";
        private string var_ccdy = "";
        private string var_ccdcam = "";
        private string var_fowx = "";
        private string var_horl = "";
        private string var_verl = "";
        private string var_ap = "";
        private string var_ccdx = "";
        private string var_fv = "";
        private string var_cosstar = "";
        private string var_backlight = "";
        private string var_fr = "";
        private string var_ccdr = "";
        private string var_fl = "";
        private string var_pixy = "";
        private string var_ccdres = "";
        private string var_dd = "";
        private string var_ob = "";
        private string var_changes = "";
        private string var_scopecross = "";
        private string var_seeing = "";
        private string var_elapse = "";
        private string var_pw = "";
        private string var_honyaku = "";
        private string var_apob = "";
        private string var_fow = "";
        private string var_mu = "";
        private string var_regkey = "";
        private string var_res = "";
        private string var_numerr = "";
        private string var_au = "";
        private string var_pi = "";
        private string var_fov = "";
        private string var_mm = "";
        private string var_fowy = "";
        private string var_pixx = "";
        private string var_linres = "";
        private string var_fo = "";
        private string var_celsius = "";
        private string var_stopped = "";
        private string var_rad = "";
        private string var_lambda = "";
        private string var_browser = "";

        /// <summary>
        /// Set in the constructor to the thread that builds b4p, which is also the thread that runs
        /// the message loop.
        /// </summary>
        public System.Threading.Thread tdRunning;

        public System.Exception lastError;
        /// <summary>
        /// Directory of the executing assembly with its file-URI prefix removed by the constructor.
        /// </summary>
        public string b4pdir;
        // Numbers are formatted and parsed with '.' whatever the machine's culture.
        public System.Globalization.CultureInfo cul = System.Globalization.CultureInfo.InvariantCulture;
        private string[] var_args;
        /// <summary>
        /// Holds the text "true" or "false" rather than a bool, matching the string form of the
        /// other globals.
        /// </summary>
        private string cPPC;

        /// <summary>
        /// The whole program runs inside the constructor: Application.Run blocks there until the
        /// shown form closes, so nothing happens with the instance after construction returns.
        /// </summary>
        static void Main(string[] args) {
            var b4p = new b4p(args);
        }

        /// <summary>
        /// Controls that implement IEnhancedControl register the event themselves; anything else
        /// goes to CEnhancedObject along with its name. An unknown name gives null from the
        /// Hashtable, which fails the type test and so reaches the second branch as a null object.
        /// </summary>
        private void AddRuntimeEvent(string name, string eventName, string subName) {
            if (htControls[name] is IEnhancedControl)
                ((IEnhancedControl)htControls[name]).AddRunTimeEvent(eventName, subName);
            else
                CEnhancedObject.AddRunTimeEvent(htControls[name], name, eventName, subName);
        }

        /// <summary>
        /// Treats "" and "0" as equal because an empty string stands for zero in the string
        /// globals; for example CompareEqual("0", "") and CompareEqual("", "0") are true, while
        /// "0.0" against "" is false. Other pairs use ordinary case-sensitive string equality, so
        /// argument order never matters.
        /// </summary>
        public bool CompareEqual(string rSide, string lSide) {
            if (lSide == "" && rSide == "0" || lSide == "0" && rSide == "")
                return true;

            return lSide == rSide;
        }

        /// <summary>
        /// Returns true when the program is stopping (already quitting, or the user picks "No") and
        /// false when execution should go on.
        /// </summary>
        public bool ShowError(Exception ex, string subName) {
            // Resets the cursor first so a wait cursor does not stay on screen behind the error
            // dialog.
            System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;
            if (quitFlag) return true;
            // Only entries that are System.Windows.Forms.Timer and currently enabled are
            // collected, so that their ticks cannot raise further errors while the modal dialog is
            // open.
            System.Collections.ArrayList timers = new System.Collections.ArrayList();
            foreach (System.Collections.DictionaryEntry entry in htControls) {
                object o = entry.Value;
                if (o is System.Windows.Forms.Timer && ((System.Windows.Forms.Timer)o).Enabled == true) {
                    ((System.Windows.Forms.Timer)o).Enabled = false;
                    timers.Add(o);
                }
            }

            // "Yes" is the default button, so accepting the dialog continues the program.
            if (System.Windows.Forms.MessageBox.Show("An error occurred on sub " + subName + ".\r\n\r\n" + ex.Message + "\r\nContinue?", "Basic4ppc", System.Windows.Forms.MessageBoxButtons.YesNo, System.Windows.Forms.MessageBoxIcon.Error, System.Windows.Forms.MessageBoxDefaultButton.Button1) == System.Windows.Forms.DialogResult.No) {
                // Setting quitFlag before closing mainForm means errors raised while forms shut
                // down return true without another prompt.
                quitFlag = true;
                if (mainForm != null) mainForm.Close();
                return true;
            } else {
                // Re-enables exactly the timers this call stopped; timers that were already
                // disabled stay off.
                foreach (System.Windows.Forms.Timer t in timers)
                    t.Enabled = true;
                return false;
            }
        }

        /// <summary>
        /// Shuts the program's state down in a fixed order: quitFlag first, so any error during
        /// teardown is answered by ShowError without a dialog, then streams, then controls, then a
        /// forced collection.
        /// </summary>
        public void CloseProgram() {
            quitFlag = true;
            shownForm = null;

            // Guarded because the table may not have been created; it is cleared rather than
            // replaced.
            if (CEnhancedObject.htShemotAzamim != null) CEnhancedObject.htShemotAzamim.Clear();
            foreach (System.Collections.DictionaryEntry o in htStreams) {
                ((IStream)o.Value).Close();
            }
            // Cleared after every stream is closed so no closed stream stays reachable by name.
            htStreams.Clear();
            foreach (System.Collections.DictionaryEntry o in htControls) {
                object ctrl = o.Value;
                // Forms other than mainForm are closed and timers are stopped before disposal;
                // mainForm is not closed here, but like every other entry it still reaches the
                // Dispose step below if it is in htControls.
                if (ctrl is Telnorel.EnhancedControls.CEnhancedForm && ctrl != mainForm) {
                    ((Telnorel.EnhancedControls.CEnhancedForm)ctrl).Close();
                } else if (ctrl is System.Windows.Forms.Timer) {
                    ((System.Windows.Forms.Timer)ctrl).Enabled = false;
                }

                // Any exception from Dispose is swallowed so one failing control cannot stop the
                // rest from being released.
                try {
                    if (ctrl != null && ctrl is System.IDisposable) ((System.IDisposable)ctrl).Dispose();
                } catch { }
            }
            htControls.Clear();
            System.GC.Collect();
            System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;
        }

        public b4p(string[] args) {
            try {
                var_args = args;
                // These helpers are built before anything else because they take this instance and
                // later steps use them.
                CEnhancedObject = new EnhancedControls.CEnhancedObject(this);
                Other = new Other(this);
                dateFormat = "MM/dd/yyyy";
                timeFormat = "HH:mm";

                // Records the constructing thread, which then runs Application.Run below.
                tdRunning = System.Threading.Thread.CurrentThread;
                // CodeBase is a URI, so GetDirectoryName can return a path starting with "file:\"
                // (Windows) or "file:/" (Mono on Linux). For example, "file:\C:\Apps\Calc" becomes
                // "C:\Apps\Calc" after the six-character prefix is removed, and "file:/opt/calc"
                // becomes "/opt/calc" after the five-character one.
                b4pdir = System.IO.Path.GetDirectoryName(System.Reflection.Assembly.GetExecutingAssembly().GetName().CodeBase);
                // cPPC becomes "false" only when a prefix was present and the platform is not
                // WinCE. Without a prefix it stays "true" on any platform.
                cPPC = "true";
                if (b4pdir.StartsWith("file:\\") || b4pdir.StartsWith("file:/")) {
                    b4pdir = b4pdir.Remove(0, b4pdir.StartsWith("file:\\") ? 6 : 5);
                    if (System.Environment.OSVersion.Platform != System.PlatformID.WinCE)
                        cPPC = "false";
                }

                // The order matters: _globals runs before _app_start, so the globals already hold
                // their starting values when the application's start code runs.
                initialize();

                _globals();
                _app_start();
                // Blocks until shownForm closes; if _app_start leaves shownForm null, no message
                // loop starts and the constructor returns at once.
                if (shownForm != null) System.Windows.Forms.Application.Run(shownForm);
            } catch (Exception e) {
                // Any exception escaping startup is shown once; the constructor then returns and
                // Main ends.
                System.Windows.Forms.MessageBox.Show("Error loading program.\n" + e.Message, "Basic4ppc", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
            }
        }
        /// <summary>
        /// Assigns the starting values of the globals; like every shown handler it returns "" on
        /// success and also after ShowError, so callers get no error signal from the return value.
        /// </summary>
        private string _globals() {
            try {
                var_backlight = "false";
                var_browser = "";
                var_ccdcam = "false";

                // π as text, parsed with cul where it is used; var_pi2 is 2π.
                var_pi = "3.14159265358979";

                var_pi2 = "6.28318530717958";

                // Degrees per radian (180/π); dividing a degree value by it gives radians, as
                // _buttbino5_click does.
                var_rad = "57.2957795130824";

                var_au = "149597870.691";

                // Elements of a new string array start as null, not "", so CompareEqual(null, "")
                // would give false for an element read before it is assigned.
                var_lensfl = new string[10];

                var_ori = new string[3, 4];

                var_apt = new string[11];

                var_honyaku = "16BF7D3C";

                var_regkey = "Software\\ZalroVia\\Kogaku";

                return "";

            } catch (Exception __ex) {
                ShowError(__ex, "_globals");
                return "";
            }

        }
        /// <summary>
        /// Resizes and moves _txtp, paints the swap image onto the performance form and disables
        /// its own menu item.
        /// </summary>
        private string _mnuperf_click() {
            try {

                // Only a box taller than 250 is shrunk: a height of 300 becomes 100, while 200 is
                // left as it is.
                if (_txtp.Height > 250) {
                    _txtp.Height = 100;
                }
                // The top is set every time, whichever branch ran above.
                _txtp.Top = 170;
                // Draws a copy of _imgswap's bitmap at the form's top-left corner, so the image
                // control's own bitmap is not passed in directly. The copy is freed once drawn.
                using (System.Drawing.Bitmap copy = new System.Drawing.Bitmap(_imgswap.MyBitmap))
                    _frmperf.drawImage(_frmperf.graphics, copy, 0, 0);
                // While _mnuperf stays disabled this handler cannot be run again from that menu.
                _mnuperf.Enabled = false;
                return "";

            } catch (Exception __ex) {
                ShowError(__ex, "_mnuperf_click");
                return "";
            }

        }
        /// <summary>
        /// Shows the linear field of view for the angle in _numbinofov, in metres per 1000 m.
        /// </summary>
        private string _buttbino5_click() {
            try {

                // The control value is divided by 10 and then by var_rad to turn degrees into
                // radians, and the sine is scaled by 1000 and rounded to a whole number. For 65:
                // 6.5 degrees, 0.113446 rad, sine 0.113203, then 113.2, which shows as 113. If
                // var_rad were "", the divisor is 0, the angle becomes infinite and the label
                // shows NaN. Math.Round here rounds exact halves to the even integer.
                _labbinodisplay.Text = (System.Math.Round(System.Math.Sin((double)_numbinofov.Value / 10d / (var_rad == "" ? 0d : double.Parse(var_rad, cul))) * 1000d, 0)).ToString(cul);

                _labbinounit.Text = "Linear FOV [m/1000]";

                return "";

            } catch (Exception __ex) {
                ShowError(__ex, "_buttbino5_click");
                return "";
            }

        }
        /// <summary>
        /// Applies a scope-type filter to the scope table's default view.
        /// </summary>
        private string _mnufilterrc_click() {
            try {

                // The '*' wildcards on both sides match any Type containing "Ritchey"; setting
                // RowFilter replaces any earlier filter, and case sensitivity follows the
                // DataTable's CaseSensitive setting.
                _tblsco.dataTable.DefaultView.RowFilter = "Type LIKE '*Ritchey*'";

                return "";

            } catch (Exception __ex) {
                ShowError(__ex, "_mnufilterrc_click");
                return "";
            }

        }
    }
}
