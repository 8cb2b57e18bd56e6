// Stand-in for the native diagnostic engine (asapicsharp), one entry point a line:
// objects live in meldanix.NativeHeap (one handle each, freed by delete_X), the enum-like values
// (AlertType, TestResult...) are EnumValue constants, and directors keep their delegates. Every
// other entry point answers plainly (nothing, false, 0, an empty string, a null object). An entry
// point that the engine model gives behaviour moves to an asapicsharpPINVOKE.*.cs file beside
// this one and leaves this list.
using System;
using System.Runtime.InteropServices;
using meldanix;

namespace asapi {

partial class asapicsharpPINVOKE {
  public static void addDiagLogAppender__SWIG_0(HandleRef p0) { }
  public static void addDiagLogAppender__SWIG_1(HandleRef p0) { }
  public static IntPtr Alert_operatorAssign(HandleRef p0, HandleRef p1) { return IntPtr.Zero; }
  public static IntPtr AlertList_operatorAssign(HandleRef p0, HandleRef p1) { return IntPtr.Zero; }
  public static IntPtr AlertNode_alert(HandleRef p0) { return IntPtr.Zero; }
  public static bool AlertNode_dispatchToHandler(HandleRef p0, HandleRef p1) { return false; }
  public static int AlertNode_type(HandleRef p0) { return 0; }
  public static IntPtr AlertNodeUpcast(IntPtr p0) { return p0; }
  public static IntPtr AlertType_ALL() { return EnumValue.Named(typeof(AlertType.AlertType_ENUM), "ALL_VAL"); }
  public static IntPtr AlertType_APPLICATION_CRASH() { return EnumValue.Named(typeof(AlertType.AlertType_ENUM), "APPLICATION_CRASH_VAL"); }
  public static uint AlertType_constantCount() { return EnumValue.Count(typeof(AlertType.AlertType_ENUM)); }
  public static IntPtr AlertType_CRITICAL() { return EnumValue.Named(typeof(AlertType.AlertType_ENUM), "CRITICAL_VAL"); }
  public static IntPtr AlertType_DRIVER_ISSUE() { return EnumValue.Named(typeof(AlertType.AlertType_ENUM), "DRIVER_ISSUE_VAL"); }
  public static int AlertType_enumValue(HandleRef p0) { return EnumValue.ValueOf(p0); }
  public static IntPtr AlertType_getConstantByIndex(uint p0) { return EnumValue.Of(typeof(AlertType.AlertType_ENUM), (int)p0); }
  public static IntPtr AlertType_getConstantByString__SWIG_0(string p0, bool p1) { return EnumValue.ByName(typeof(AlertType.AlertType_ENUM), p0, p1); }
  public static IntPtr AlertType_getConstantByString__SWIG_1(string p0) { return EnumValue.ByName(typeof(AlertType.AlertType_ENUM), p0, true); }
  public static IntPtr AlertType_HARDWARE_ISSUE() { return EnumValue.Named(typeof(AlertType.AlertType_ENUM), "HARDWARE_ISSUE_VAL"); }
  public static IntPtr AlertType_MESSAGE() { return EnumValue.Named(typeof(AlertType.AlertType_ENUM), "MESSAGE_VAL"); }
  public static bool AlertType_operatorEquals(HandleRef p0, HandleRef p1) { return EnumValue.Equal(p0, p1); }
  public static bool AlertType_operatorNotEquals(HandleRef p0, HandleRef p1) { return !EnumValue.Equal(p0, p1); }
  public static IntPtr AlertType_OS_CRASH() { return EnumValue.Named(typeof(AlertType.AlertType_ENUM), "OS_CRASH_VAL"); }
  public static IntPtr AlertType_OS_ISSUE() { return EnumValue.Named(typeof(AlertType.AlertType_ENUM), "OS_ISSUE_VAL"); }
  public static IntPtr AlertType_OS_STARTUP_TIME() { return EnumValue.Named(typeof(AlertType.AlertType_ENUM), "OS_STARTUP_TIME_VAL"); }
  public static IntPtr AlertType_OS_UNEXPECTED_SHUTDOWN() { return EnumValue.Named(typeof(AlertType.AlertType_ENUM), "OS_UNEXPECTED_SHUTDOWN_VAL"); }
  public static IntPtr AlertType_SOFTWARE_ISSUE() { return EnumValue.Named(typeof(AlertType.AlertType_ENUM), "SOFTWARE_ISSUE_VAL"); }
  public static IntPtr AlertType_stringValue(HandleRef p0) { return EnumValue.NameOf(p0); }
  public static IntPtr AlertType_toString(HandleRef p0) { return EnumValue.NameOf(p0); }
  public static IntPtr allowedLanguage(uint p0) { return S(""); }
  public static IntPtr ApplicationRunType_All() { return EnumValue.Named(typeof(ApplicationRunType.ApplicationRunType_ENUM), "All_VAL"); }
  public static uint ApplicationRunType_constantCount() { return EnumValue.Count(typeof(ApplicationRunType.ApplicationRunType_ENUM)); }
  public static int ApplicationRunType_enumValue(HandleRef p0) { return EnumValue.ValueOf(p0); }
  public static IntPtr ApplicationRunType_getConstantByIndex(uint p0) { return EnumValue.Of(typeof(ApplicationRunType.ApplicationRunType_ENUM), (int)p0); }
  public static IntPtr ApplicationRunType_getConstantByString__SWIG_0(string p0, bool p1) { return EnumValue.ByName(typeof(ApplicationRunType.ApplicationRunType_ENUM), p0, p1); }
  public static IntPtr ApplicationRunType_getConstantByString__SWIG_1(string p0) { return EnumValue.ByName(typeof(ApplicationRunType.ApplicationRunType_ENUM), p0, true); }
  public static IntPtr ApplicationRunType_Manual() { return EnumValue.Named(typeof(ApplicationRunType.ApplicationRunType_ENUM), "Manual_VAL"); }
  public static bool ApplicationRunType_operatorEquals(HandleRef p0, HandleRef p1) { return EnumValue.Equal(p0, p1); }
  public static bool ApplicationRunType_operatorNotEquals(HandleRef p0, HandleRef p1) { return !EnumValue.Equal(p0, p1); }
  public static IntPtr ApplicationRunType_Scheduled() { return EnumValue.Named(typeof(ApplicationRunType.ApplicationRunType_ENUM), "Scheduled_VAL"); }
  public static IntPtr ApplicationRunType_stringValue(HandleRef p0) { return EnumValue.NameOf(p0); }
  public static IntPtr ApplicationRunType_toString(HandleRef p0) { return EnumValue.NameOf(p0); }
  public static IntPtr BenchmarkMatchUpcast(IntPtr p0) { return p0; }
  public static void BenchmarkToRun_applySetting(HandleRef p0, HandleRef p1) { }
  public static bool BenchmarkToRun_canAssociateWith(HandleRef p0, HandleRef p1) { return false; }
  public static bool BenchmarkToRun_canAssociateWithDeviceToTest(HandleRef p0, HandleRef p1) { return false; }
  public static int BenchmarkToRun_classId(HandleRef p0) { return 0; }
  public static bool BenchmarkToRun_enabled(HandleRef p0) { return false; }
  public static IntPtr BenchmarkToRun_getAsapiObject(HandleRef p0) { return IntPtr.Zero; }
  public static IntPtr BenchmarkToRun_getAssociationWith(HandleRef p0, HandleRef p1) { return IntPtr.Zero; }
  public static IntPtr BenchmarkToRun_getAssociationWithDeviceToTest(HandleRef p0, HandleRef p1) { return IntPtr.Zero; }
  public static IntPtr BenchmarkToRun_getDefaultAssociations(HandleRef p0) { return IntPtr.Zero; }
  public static IntPtr BenchmarkToRun_guid(HandleRef p0) { return S(""); }
  public static bool BenchmarkToRun_hasDefaultAssociations(HandleRef p0) { return false; }
  public static IntPtr BenchmarkToRun_parameters(HandleRef p0) { return IntPtr.Zero; }
  public static IntPtr BenchmarkToRun_sourceScriptElement(HandleRef p0) { return IntPtr.Zero; }
  public static IntPtr BenchmarkToRunUpcast(IntPtr p0) { return p0; }
  public static IntPtr CategoryNodeUpcast(IntPtr p0) { return p0; }
  public static bool changeCurrentDirectory(string p0) { return false; }
  public static IntPtr DataType_BOOLEAN() { return EnumValue.Named(typeof(DataType.DataType_ENUM), "BOOLEAN_VAL"); }
  public static uint DataType_constantCount() { return EnumValue.Count(typeof(DataType.DataType_ENUM)); }
  public static IntPtr DataType_DISCRETEMEASUREMENT() { return EnumValue.Named(typeof(DataType.DataType_ENUM), "DISCRETEMEASUREMENT_VAL"); }
  public static IntPtr DataType_DISCRETEMEASUREMENTARRAY() { return EnumValue.Named(typeof(DataType.DataType_ENUM), "DISCRETEMEASUREMENTARRAY_VAL"); }
  public static IntPtr DataType_DOUBLE() { return EnumValue.Named(typeof(DataType.DataType_ENUM), "DOUBLE_VAL"); }
  public static int DataType_enumValue(HandleRef p0) { return EnumValue.ValueOf(p0); }
  public static IntPtr DataType_getConstantByIndex(uint p0) { return EnumValue.Of(typeof(DataType.DataType_ENUM), (int)p0); }
  public static IntPtr DataType_getConstantByString__SWIG_0(string p0, bool p1) { return EnumValue.ByName(typeof(DataType.DataType_ENUM), p0, p1); }
  public static IntPtr DataType_getConstantByString__SWIG_1(string p0) { return EnumValue.ByName(typeof(DataType.DataType_ENUM), p0, true); }
  public static IntPtr DataType_INT32() { return EnumValue.Named(typeof(DataType.DataType_ENUM), "INT32_VAL"); }
  public static IntPtr DataType_INT32ARRAY() { return EnumValue.Named(typeof(DataType.DataType_ENUM), "INT32ARRAY_VAL"); }
  public static IntPtr DataType_LOCALIZEDSTRING() { return EnumValue.Named(typeof(DataType.DataType_ENUM), "LOCALIZEDSTRING_VAL"); }
  public static IntPtr DataType_LOCALIZEDSTRINGARRAY() { return EnumValue.Named(typeof(DataType.DataType_ENUM), "LOCALIZEDSTRINGARRAY_VAL"); }
  public static IntPtr DataType_NONDISCRETEMEASUREMENT() { return EnumValue.Named(typeof(DataType.DataType_ENUM), "NONDISCRETEMEASUREMENT_VAL"); }
  public static bool DataType_operatorEquals(HandleRef p0, HandleRef p1) { return EnumValue.Equal(p0, p1); }
  public static bool DataType_operatorNotEquals(HandleRef p0, HandleRef p1) { return !EnumValue.Equal(p0, p1); }
  public static IntPtr DataType_PERCENT() { return EnumValue.Named(typeof(DataType.DataType_ENUM), "PERCENT_VAL"); }
  public static IntPtr DataType_STRING() { return EnumValue.Named(typeof(DataType.DataType_ENUM), "STRING_VAL"); }
  public static IntPtr DataType_STRINGARRAY() { return EnumValue.Named(typeof(DataType.DataType_ENUM), "STRINGARRAY_VAL"); }
  public static IntPtr DataType_stringValue(HandleRef p0) { return EnumValue.NameOf(p0); }
  public static IntPtr DataType_TABLE() { return EnumValue.Named(typeof(DataType.DataType_ENUM), "TABLE_VAL"); }
  public static IntPtr DataType_toString(HandleRef p0) { return EnumValue.NameOf(p0); }
  public static IntPtr DataType_UINT32() { return EnumValue.Named(typeof(DataType.DataType_ENUM), "UINT32_VAL"); }
  public static IntPtr DataType_UINT32ARRAY() { return EnumValue.Named(typeof(DataType.DataType_ENUM), "UINT32ARRAY_VAL"); }
  public static IntPtr DataType_UINT64() { return EnumValue.Named(typeof(DataType.DataType_ENUM), "UINT64_VAL"); }
  public static IntPtr DataTypeUpcast(IntPtr p0) { return p0; }
  public static void delete_Alert(HandleRef p0) { NativeHeap.Free(p0); }
  public static void delete_AlertList(HandleRef p0) { NativeHeap.Free(p0); }
  public static void delete_AlertLog(HandleRef p0) { NativeHeap.Free(p0); }
  public static void delete_AlertLogList(HandleRef p0) { NativeHeap.Free(p0); }
  public static void delete_AlertNode(HandleRef p0) { NativeHeap.Free(p0); }
  public static void delete_AlertType(HandleRef p0) { NativeHeap.Free(p0); }
  public static void delete_ApiWrapper(HandleRef p0) { NativeHeap.Free(p0); }
  public static void delete_ApplicationRunLog(HandleRef p0) { NativeHeap.Free(p0); }
  public static void delete_ApplicationRunType(HandleRef p0) { NativeHeap.Free(p0); }
  public static void delete_AsapiLocale(HandleRef p0) { NativeHeap.Free(p0); }
  public static void delete_AssociationViewer(HandleRef p0) { NativeHeap.Free(p0); }
  public static void delete_AuthenticationObserver(HandleRef p0) { NativeHeap.Free(p0); }
  public static void delete_BenchmarkMatch(HandleRef p0) { NativeHeap.Free(p0); }
  public static void delete_BenchmarkToRun(HandleRef p0) { NativeHeap.Free(p0); }
  public static void delete_Categorizer(HandleRef p0) { NativeHeap.Free(p0); }
  public static void delete_CategoryNode(HandleRef p0) { NativeHeap.Free(p0); }
  public static void delete_DataType(HandleRef p0) { NativeHeap.Free(p0); }
  public static void delete_DateTime(HandleRef p0) { NativeHeap.Free(p0); }
  public static void delete_Device(HandleRef p0) { NativeHeap.Free(p0); }
  public static void delete_DeviceAdded(HandleRef p0) { NativeHeap.Free(p0); }
  public static void delete_DeviceCapability(HandleRef p0) { NativeHeap.Free(p0); }
  public static void delete_DeviceChanged(HandleRef p0) { NativeHeap.Free(p0); }
  public static void delete_DeviceMatch(HandleRef p0) { NativeHeap.Free(p0); }
  public static void delete_DeviceMoved(HandleRef p0) { NativeHeap.Free(p0); }
  public static void delete_DeviceNode(HandleRef p0) { NativeHeap.Free(p0); }
  public static void delete_DeviceObserver(HandleRef p0) { NativeHeap.Free(p0); }
  public static void delete_DeviceProperty(HandleRef p0) { NativeHeap.Free(p0); }
  public static void delete_DeviceRemoved(HandleRef p0) { NativeHeap.Free(p0); }
  public static void delete_DeviceState(HandleRef p0) { NativeHeap.Free(p0); }
  public static void delete_DeviceToTest(HandleRef p0) { NativeHeap.Free(p0); }
  public static void delete_DiagLog(HandleRef p0) { NativeHeap.Free(p0); }
  public static void delete_Diff(HandleRef p0) { NativeHeap.Free(p0); }
  public static void delete_EnumerationObserver(HandleRef p0) { NativeHeap.Free(p0); }
  public static void delete_EventDataStore(HandleRef p0) { NativeHeap.Free(p0); }
  public static void delete_EventType(HandleRef p0) { NativeHeap.Free(p0); }
  public static void delete_ExcludeTestMatch(HandleRef p0) { NativeHeap.Free(p0); }
  public static void delete_GenericDeviceAdded(HandleRef p0) { NativeHeap.Free(p0); }
  public static void delete_GenericDeviceChanged(HandleRef p0) { NativeHeap.Free(p0); }
  public static void delete_GenericDeviceRemoved(HandleRef p0) { NativeHeap.Free(p0); }
  public static void delete_HelpNode(HandleRef p0) { NativeHeap.Free(p0); }
  public static void delete_HelpProvider(HandleRef p0) { NativeHeap.Free(p0); }
  public static void delete_ICategoryHandler(HandleRef p0) { NativeHeap.Free(p0); }
  public static void delete_ICategoryNode(HandleRef p0) { NativeHeap.Free(p0); }
  public static void delete_IDeviceChange(HandleRef p0) { NativeHeap.Free(p0); }
  public static void delete_IDeviceChanged(HandleRef p0) { NativeHeap.Free(p0); }
  public static void delete_InvalidCellException(HandleRef p0) { NativeHeap.Free(p0); }
  public static void delete_IProfilingChangeVisitor(HandleRef p0) { NativeHeap.Free(p0); }
  public static void delete_IPropertyChange(HandleRef p0) { NativeHeap.Free(p0); }
  public static void delete_ISystemInformationChange(HandleRef p0) { NativeHeap.Free(p0); }
  public static void delete_MessageBox2(HandleRef p0) { NativeHeap.Free(p0); }
  public static void delete_MessageBox2Observer(HandleRef p0) { NativeHeap.Free(p0); }
  public static void delete_MessageBox2Request(HandleRef p0) { NativeHeap.Free(p0); }
  public static void delete_MessageBox2Result(HandleRef p0) { NativeHeap.Free(p0); }
  public static void delete_Module(HandleRef p0) { NativeHeap.Free(p0); }
  public static void delete_ModuleType(HandleRef p0) { NativeHeap.Free(p0); }
  public static void delete_MultiPassTestRun(HandleRef p0) { NativeHeap.Free(p0); }
  public static void delete_OperationNotAllowedException(HandleRef p0) { NativeHeap.Free(p0); }
  public static void delete_ParameterSource(HandleRef p0) { NativeHeap.Free(p0); }
  public static void delete_ProfilerDiffLog(HandleRef p0) { NativeHeap.Free(p0); }
  public static void delete_ProfilerDiffLogList(HandleRef p0) { NativeHeap.Free(p0); }
  public static void delete_Prompting(HandleRef p0) { NativeHeap.Free(p0); }
  public static void delete_PropertyCategory(HandleRef p0) { NativeHeap.Free(p0); }
  public static void delete_PropertyChange(HandleRef p0) { NativeHeap.Free(p0); }
  public static void delete_PropertyChanged(HandleRef p0) { NativeHeap.Free(p0); }
  public static void delete_PropertyChangeLog(HandleRef p0) { NativeHeap.Free(p0); }
  public static void delete_PropertyNode(HandleRef p0) { NativeHeap.Free(p0); }
  public static void delete_PropertyObserver(HandleRef p0) { NativeHeap.Free(p0); }
  public static void delete_Script(HandleRef p0) { NativeHeap.Free(p0); }
  public static void delete_ScriptElement(HandleRef p0) { NativeHeap.Free(p0); }
  public static void delete_ScriptElementDispatch(HandleRef p0) { NativeHeap.Free(p0); }
  public static void delete_ScriptletCategory(HandleRef p0) { NativeHeap.Free(p0); }
  public static void delete_ScriptletLog(HandleRef p0) { NativeHeap.Free(p0); }
  public static void delete_ScriptletLogList(HandleRef p0) { NativeHeap.Free(p0); }
  public static void delete_ScriptletStatus(HandleRef p0) { NativeHeap.Free(p0); }
  public static void delete_ScriptLog(HandleRef p0) { NativeHeap.Free(p0); }
  public static void delete_ScriptLogList(HandleRef p0) { NativeHeap.Free(p0); }
  public static void delete_ScriptObserver(HandleRef p0) { NativeHeap.Free(p0); }
  public static void delete_ScriptRunner(HandleRef p0) { NativeHeap.Free(p0); }
  public static void delete_ScriptSystemObject(HandleRef p0) { NativeHeap.Free(p0); }
  public static void delete_ScriptTestSetting(HandleRef p0) { NativeHeap.Free(p0); }
  public static void delete_Snapshot(HandleRef p0) { NativeHeap.Free(p0); }
  public static void delete_SnapshotList(HandleRef p0) { NativeHeap.Free(p0); }
  public static void delete_Table(HandleRef p0) { NativeHeap.Free(p0); }
  public static void delete_Test(HandleRef p0) { NativeHeap.Free(p0); }
  public static void delete_TestMatch(HandleRef p0) { NativeHeap.Free(p0); }
  public static void delete_TestMatchParameter(HandleRef p0) { NativeHeap.Free(p0); }
  public static void delete_TestParameter(HandleRef p0) { NativeHeap.Free(p0); }
  public static void delete_TestParameterNotPresent(HandleRef p0) { NativeHeap.Free(p0); }
  public static void delete_TestResult(HandleRef p0) { NativeHeap.Free(p0); }
  public static void delete_TestRunEvent(HandleRef p0) { NativeHeap.Free(p0); }
  public static void delete_TestRunEventLog(HandleRef p0) { NativeHeap.Free(p0); }
  public static void delete_TestRunInfo(HandleRef p0) { NativeHeap.Free(p0); }
  public static void delete_TestRunLog(HandleRef p0) { NativeHeap.Free(p0); }
  public static void delete_TestRunObserver(HandleRef p0) { NativeHeap.Free(p0); }
  public static void delete_TestRunResultLogList(HandleRef p0) { NativeHeap.Free(p0); }
  public static void delete_TestRunSpec(HandleRef p0) { NativeHeap.Free(p0); }
  public static void delete_TestSet(HandleRef p0) { NativeHeap.Free(p0); }
  public static void delete_TestState(HandleRef p0) { NativeHeap.Free(p0); }
  public static void delete_TextAppender(HandleRef p0) { NativeHeap.Free(p0); }
  public static void delete_Tip(HandleRef p0) { NativeHeap.Free(p0); }
  public static void delete_TipType(HandleRef p0) { NativeHeap.Free(p0); }
  public static void delete_ToolNode(HandleRef p0) { NativeHeap.Free(p0); }
  public static void delete_UIElementNode(HandleRef p0) { NativeHeap.Free(p0); }
  public static void delete_Value(HandleRef p0) { NativeHeap.Free(p0); }
  public static void delete_Version(HandleRef p0) { NativeHeap.Free(p0); }
  public static void delete_XmlAppender(HandleRef p0) { NativeHeap.Free(p0); }
  public static void delete_XmlScript(HandleRef p0) { NativeHeap.Free(p0); }
  public static void Device_ejectOpticalDrive(HandleRef p0) { }
  public static IntPtr Device_getImp(HandleRef p0) { return IntPtr.Zero; }
  public static IntPtr Device_observerAtIndex(HandleRef p0, uint p1) { return IntPtr.Zero; }
  public static uint Device_observerCount(HandleRef p0) { return 0; }
  public static IntPtr Device_observerLock(HandleRef p0) { return IntPtr.Zero; }
  public static IntPtr Device_operatorAssign(HandleRef p0, HandleRef p1) { return IntPtr.Zero; }
  public static IntPtr Device_toString__SWIG_0(HandleRef p0, uint p1, bool p2, bool p3) { return S(""); }
  public static IntPtr Device_toString__SWIG_1(HandleRef p0, uint p1, bool p2) { return S(""); }
  public static IntPtr Device_toString__SWIG_2(HandleRef p0, uint p1) { return S(""); }
  public static IntPtr DeviceAddedUpcast(IntPtr p0) { return p0; }
  public static IntPtr DeviceCapability_ADSLTest() { return EnumValue.Named(typeof(DeviceCapability.DeviceCapability_ENUM), "ADSLTest_VAL"); }
  public static IntPtr DeviceCapability_AGP() { return EnumValue.Named(typeof(DeviceCapability.DeviceCapability_ENUM), "AGP_VAL"); }
  public static IntPtr DeviceCapability_AGP1X() { return EnumValue.Named(typeof(DeviceCapability.DeviceCapability_ENUM), "AGP1X_VAL"); }
  public static IntPtr DeviceCapability_AGP2X() { return EnumValue.Named(typeof(DeviceCapability.DeviceCapability_ENUM), "AGP2X_VAL"); }
  public static IntPtr DeviceCapability_AGP4X() { return EnumValue.Named(typeof(DeviceCapability.DeviceCapability_ENUM), "AGP4X_VAL"); }
  public static IntPtr DeviceCapability_AGP8X() { return EnumValue.Named(typeof(DeviceCapability.DeviceCapability_ENUM), "AGP8X_VAL"); }
  public static IntPtr DeviceCapability_AgpBus() { return EnumValue.Named(typeof(DeviceCapability.DeviceCapability_ENUM), "AgpBus_VAL"); }
  public static IntPtr DeviceCapability_ALL() { return EnumValue.Named(typeof(DeviceCapability.DeviceCapability_ENUM), "ALL_VAL"); }
  public static uint DeviceCapability_allPrimitiveCapabilitiesCount() { return 0; }
  public static IntPtr DeviceCapability_AmbientLight() { return EnumValue.Named(typeof(DeviceCapability.DeviceCapability_ENUM), "AmbientLight_VAL"); }
  public static IntPtr DeviceCapability_AMD3DNOW() { return EnumValue.Named(typeof(DeviceCapability.DeviceCapability_ENUM), "AMD3DNOW_VAL"); }
  public static IntPtr DeviceCapability_AMD3DNOWEXT() { return EnumValue.Named(typeof(DeviceCapability.DeviceCapability_ENUM), "AMD3DNOWEXT_VAL"); }
  public static IntPtr DeviceCapability_AMDSSEMMX() { return EnumValue.Named(typeof(DeviceCapability.DeviceCapability_ENUM), "AMDSSEMMX_VAL"); }
  public static IntPtr DeviceCapability_AMDTEST() { return EnumValue.Named(typeof(DeviceCapability.DeviceCapability_ENUM), "AMDTEST_VAL"); }
  public static IntPtr DeviceCapability_AnalogFMRadioTuner() { return EnumValue.Named(typeof(DeviceCapability.DeviceCapability_ENUM), "AnalogFMRadioTuner_VAL"); }
  public static IntPtr DeviceCapability_AnalogTVTuner() { return EnumValue.Named(typeof(DeviceCapability.DeviceCapability_ENUM), "AnalogTVTuner_VAL"); }
  public static IntPtr DeviceCapability_ArcadyanNetworkTest() { return EnumValue.Named(typeof(DeviceCapability.DeviceCapability_ENUM), "ArcadyanNetworkTest_VAL"); }
  public static IntPtr DeviceCapability_ATA() { return EnumValue.Named(typeof(DeviceCapability.DeviceCapability_ENUM), "ATA_VAL"); }
  public static IntPtr DeviceCapability_ATITest() { return EnumValue.Named(typeof(DeviceCapability.DeviceCapability_ENUM), "ATITest_VAL"); }
  public static IntPtr DeviceCapability_ATM() { return EnumValue.Named(typeof(DeviceCapability.DeviceCapability_ENUM), "ATM_VAL"); }
  public static IntPtr DeviceCapability_AVI() { return EnumValue.Named(typeof(DeviceCapability.DeviceCapability_ENUM), "AVI_VAL"); }
  public static IntPtr DeviceCapability_Battery() { return EnumValue.Named(typeof(DeviceCapability.DeviceCapability_ENUM), "Battery_VAL"); }
  public static IntPtr DeviceCapability_BDR() { return EnumValue.Named(typeof(DeviceCapability.DeviceCapability_ENUM), "BDR_VAL"); }
  public static IntPtr DeviceCapability_BDRE() { return EnumValue.Named(typeof(DeviceCapability.DeviceCapability_ENUM), "BDRE_VAL"); }
  public static IntPtr DeviceCapability_BDROM() { return EnumValue.Named(typeof(DeviceCapability.DeviceCapability_ENUM), "BDROM_VAL"); }
  public static IntPtr DeviceCapability_BiometricDevice() { return EnumValue.Named(typeof(DeviceCapability.DeviceCapability_ENUM), "BiometricDevice_VAL"); }
  public static IntPtr DeviceCapability_BIOS() { return EnumValue.Named(typeof(DeviceCapability.DeviceCapability_ENUM), "BIOS_VAL"); }
  public static IntPtr DeviceCapability_BlueTooth() { return EnumValue.Named(typeof(DeviceCapability.DeviceCapability_ENUM), "BlueTooth_VAL"); }
  public static IntPtr DeviceCapability_BluetoothDevice() { return EnumValue.Named(typeof(DeviceCapability.DeviceCapability_ENUM), "BluetoothDevice_VAL"); }
  public static IntPtr DeviceCapability_BluetoothPort() { return EnumValue.Named(typeof(DeviceCapability.DeviceCapability_ENUM), "BluetoothPort_VAL"); }
  public static IntPtr DeviceCapability_CableModem() { return EnumValue.Named(typeof(DeviceCapability.DeviceCapability_ENUM), "CableModem_VAL"); }
  public static IntPtr DeviceCapability_Camera() { return EnumValue.Named(typeof(DeviceCapability.DeviceCapability_ENUM), "Camera_VAL"); }
  public static IntPtr DeviceCapability_CardReader() { return EnumValue.Named(typeof(DeviceCapability.DeviceCapability_ENUM), "CardReader_VAL"); }
  public static IntPtr DeviceCapability_CDDA() { return EnumValue.Named(typeof(DeviceCapability.DeviceCapability_ENUM), "CDDA_VAL"); }
  public static IntPtr DeviceCapability_CDR() { return EnumValue.Named(typeof(DeviceCapability.DeviceCapability_ENUM), "CDR_VAL"); }
  public static IntPtr DeviceCapability_CDROM() { return EnumValue.Named(typeof(DeviceCapability.DeviceCapability_ENUM), "CDROM_VAL"); }
  public static IntPtr DeviceCapability_CDRW() { return EnumValue.Named(typeof(DeviceCapability.DeviceCapability_ENUM), "CDRW_VAL"); }
  public static IntPtr DeviceCapability_CDRWHIGHSPEED() { return EnumValue.Named(typeof(DeviceCapability.DeviceCapability_ENUM), "CDRWHIGHSPEED_VAL"); }
  public static IntPtr DeviceCapability_Channel() { return EnumValue.Named(typeof(DeviceCapability.DeviceCapability_ENUM), "Channel_VAL"); }
  public static IntPtr DeviceCapability_Chassis() { return EnumValue.Named(typeof(DeviceCapability.DeviceCapability_ENUM), "Chassis_VAL"); }
  public static IntPtr DeviceCapability_ClientSecuritySolution() { return EnumValue.Named(typeof(DeviceCapability.DeviceCapability_ENUM), "ClientSecuritySolution_VAL"); }
  public static IntPtr DeviceCapability_CMOS() { return EnumValue.Named(typeof(DeviceCapability.DeviceCapability_ENUM), "CMOS_VAL"); }
  public static IntPtr DeviceCapability_ComBus() { return EnumValue.Named(typeof(DeviceCapability.DeviceCapability_ENUM), "ComBus_VAL"); }
  public static IntPtr DeviceCapability_CommunicationsController() { return EnumValue.Named(typeof(DeviceCapability.DeviceCapability_ENUM), "CommunicationsController_VAL"); }
  public static IntPtr DeviceCapability_ComputeDevice() { return EnumValue.Named(typeof(DeviceCapability.DeviceCapability_ENUM), "ComputeDevice_VAL"); }
  public static uint DeviceCapability_constantCount() { return EnumValue.Count(typeof(DeviceCapability.DeviceCapability_ENUM)); }
  public static IntPtr DeviceCapability_CPU() { return EnumValue.Named(typeof(DeviceCapability.DeviceCapability_ENUM), "CPU_VAL"); }
  public static IntPtr DeviceCapability_CPUCache() { return EnumValue.Named(typeof(DeviceCapability.DeviceCapability_ENUM), "CPUCache_VAL"); }
  public static IntPtr DeviceCapability_CPUCore() { return EnumValue.Named(typeof(DeviceCapability.DeviceCapability_ENUM), "CPUCore_VAL"); }
  public static IntPtr DeviceCapability_CPUThread() { return EnumValue.Named(typeof(DeviceCapability.DeviceCapability_ENUM), "CPUThread_VAL"); }
  public static IntPtr DeviceCapability_DefaultPrinter() { return EnumValue.Named(typeof(DeviceCapability.DeviceCapability_ENUM), "DefaultPrinter_VAL"); }
  public static IntPtr DeviceCapability_DigitalTVTuner() { return EnumValue.Named(typeof(DeviceCapability.DeviceCapability_ENUM), "DigitalTVTuner_VAL"); }
  public static IntPtr DeviceCapability_Digitizer() { return EnumValue.Named(typeof(DeviceCapability.DeviceCapability_ENUM), "Digitizer_VAL"); }
  public static IntPtr DeviceCapability_DirectX10Compatible() { return EnumValue.Named(typeof(DeviceCapability.DeviceCapability_ENUM), "DirectX10Compatible_VAL"); }
  public static IntPtr DeviceCapability_DockingStation() { return EnumValue.Named(typeof(DeviceCapability.DeviceCapability_ENUM), "DockingStation_VAL"); }
  public static IntPtr DeviceCapability_DrivePartition() { return EnumValue.Named(typeof(DeviceCapability.DeviceCapability_ENUM), "DrivePartition_VAL"); }
  public static IntPtr DeviceCapability_DSLAdapter() { return EnumValue.Named(typeof(DeviceCapability.DeviceCapability_ENUM), "DSLAdapter_VAL"); }
  public static IntPtr DeviceCapability_DVD() { return EnumValue.Named(typeof(DeviceCapability.DeviceCapability_ENUM), "DVD_VAL"); }
  public static IntPtr DeviceCapability_DVDMINUSR() { return EnumValue.Named(typeof(DeviceCapability.DeviceCapability_ENUM), "DVDMINUSR_VAL"); }
  public static IntPtr DeviceCapability_DVDMINUSRDL() { return EnumValue.Named(typeof(DeviceCapability.DeviceCapability_ENUM), "DVDMINUSRDL_VAL"); }
  public static IntPtr DeviceCapability_DVDMINUSRW() { return EnumValue.Named(typeof(DeviceCapability.DeviceCapability_ENUM), "DVDMINUSRW_VAL"); }
  public static IntPtr DeviceCapability_DVDMINUSRWDL() { return EnumValue.Named(typeof(DeviceCapability.DeviceCapability_ENUM), "DVDMINUSRWDL_VAL"); }
  public static IntPtr DeviceCapability_DVDPLUSR() { return EnumValue.Named(typeof(DeviceCapability.DeviceCapability_ENUM), "DVDPLUSR_VAL"); }
  public static IntPtr DeviceCapability_DVDPLUSRDL() { return EnumValue.Named(typeof(DeviceCapability.DeviceCapability_ENUM), "DVDPLUSRDL_VAL"); }
  public static IntPtr DeviceCapability_DVDPLUSRW() { return EnumValue.Named(typeof(DeviceCapability.DeviceCapability_ENUM), "DVDPLUSRW_VAL"); }
  public static IntPtr DeviceCapability_DVDPLUSRWDL() { return EnumValue.Named(typeof(DeviceCapability.DeviceCapability_ENUM), "DVDPLUSRWDL_VAL"); }
  public static IntPtr DeviceCapability_DVDRAM() { return EnumValue.Named(typeof(DeviceCapability.DeviceCapability_ENUM), "DVDRAM_VAL"); }
  public static IntPtr DeviceCapability_EEPROM() { return EnumValue.Named(typeof(DeviceCapability.DeviceCapability_ENUM), "EEPROM_VAL"); }
  public static IntPtr DeviceCapability_EHCI() { return EnumValue.Named(typeof(DeviceCapability.DeviceCapability_ENUM), "EHCI_VAL"); }
  public static IntPtr DeviceCapability_EncryptionController() { return EnumValue.Named(typeof(DeviceCapability.DeviceCapability_ENUM), "EncryptionController_VAL"); }
  public static IntPtr DeviceCapability_Ethernet() { return EnumValue.Named(typeof(DeviceCapability.DeviceCapability_ENUM), "Ethernet_VAL"); }
  public static IntPtr DeviceCapability_Fan() { return EnumValue.Named(typeof(DeviceCapability.DeviceCapability_ENUM), "Fan_VAL"); }
  public static IntPtr DeviceCapability_FaxModem() { return EnumValue.Named(typeof(DeviceCapability.DeviceCapability_ENUM), "FaxModem_VAL"); }
  public static IntPtr DeviceCapability_Firewall() { return EnumValue.Named(typeof(DeviceCapability.DeviceCapability_ENUM), "Firewall_VAL"); }
  public static IntPtr DeviceCapability_Firmware() { return EnumValue.Named(typeof(DeviceCapability.DeviceCapability_ENUM), "Firmware_VAL"); }
  public static IntPtr DeviceCapability_FixedPipelineTest() { return EnumValue.Named(typeof(DeviceCapability.DeviceCapability_ENUM), "FixedPipelineTest_VAL"); }
  public static IntPtr DeviceCapability_FloppyDrive() { return EnumValue.Named(typeof(DeviceCapability.DeviceCapability_ENUM), "FloppyDrive_VAL"); }
  public static IntPtr DeviceCapability_GenericWindows() { return EnumValue.Named(typeof(DeviceCapability.DeviceCapability_ENUM), "GenericWindows_VAL"); }
  public static IntPtr DeviceCapability_getConstantByIndex(uint p0) { return EnumValue.Of(typeof(DeviceCapability.DeviceCapability_ENUM), (int)p0); }
  public static IntPtr DeviceCapability_getConstantByString__SWIG_0(string p0, bool p1) { return EnumValue.ByName(typeof(DeviceCapability.DeviceCapability_ENUM), p0, p1); }
  public static IntPtr DeviceCapability_getConstantByString__SWIG_1(string p0) { return EnumValue.ByName(typeof(DeviceCapability.DeviceCapability_ENUM), p0, true); }
  public static IntPtr DeviceCapability_getFromAllPrimitiveCapabilities(uint p0) { return IntPtr.Zero; }
  public static IntPtr DeviceCapability_getHighestPriorityCapabilities(HandleRef p0) { return IntPtr.Zero; }
  public static IntPtr DeviceCapability_getImp(HandleRef p0) { return IntPtr.Zero; }
  public static IntPtr DeviceCapability_GPS() { return EnumValue.Named(typeof(DeviceCapability.DeviceCapability_ENUM), "GPS_VAL"); }
  public static IntPtr DeviceCapability_HardDrive() { return EnumValue.Named(typeof(DeviceCapability.DeviceCapability_ENUM), "HardDrive_VAL"); }
  public static IntPtr DeviceCapability_Hardware() { return EnumValue.Named(typeof(DeviceCapability.DeviceCapability_ENUM), "Hardware_VAL"); }
  public static IntPtr DeviceCapability_HDAudioController() { return EnumValue.Named(typeof(DeviceCapability.DeviceCapability_ENUM), "HDAudioController_VAL"); }
  public static IntPtr DeviceCapability_HDDVDR() { return EnumValue.Named(typeof(DeviceCapability.DeviceCapability_ENUM), "HDDVDR_VAL"); }
  public static IntPtr DeviceCapability_HDDVDRAM() { return EnumValue.Named(typeof(DeviceCapability.DeviceCapability_ENUM), "HDDVDRAM_VAL"); }
  public static IntPtr DeviceCapability_HDDVDROM() { return EnumValue.Named(typeof(DeviceCapability.DeviceCapability_ENUM), "HDDVDROM_VAL"); }
  public static IntPtr DeviceCapability_HID() { return EnumValue.Named(typeof(DeviceCapability.DeviceCapability_ENUM), "HID_VAL"); }
  public static IntPtr DeviceCapability_HT() { return EnumValue.Named(typeof(DeviceCapability.DeviceCapability_ENUM), "HT_VAL"); }
  public static IntPtr DeviceCapability_HUB() { return EnumValue.Named(typeof(DeviceCapability.DeviceCapability_ENUM), "HUB_VAL"); }
  public static IntPtr DeviceCapability_I2CBus() { return EnumValue.Named(typeof(DeviceCapability.DeviceCapability_ENUM), "I2CBus_VAL"); }
  public static IntPtr DeviceCapability_IDE() { return EnumValue.Named(typeof(DeviceCapability.DeviceCapability_ENUM), "IDE_VAL"); }
  public static IntPtr DeviceCapability_IdeBus() { return EnumValue.Named(typeof(DeviceCapability.DeviceCapability_ENUM), "IdeBus_VAL"); }
  public static IntPtr DeviceCapability_IEEE1394() { return EnumValue.Named(typeof(DeviceCapability.DeviceCapability_ENUM), "IEEE1394_VAL"); }
  public static IntPtr DeviceCapability_IEEE1394Bus() { return EnumValue.Named(typeof(DeviceCapability.DeviceCapability_ENUM), "IEEE1394Bus_VAL"); }
  public static IntPtr DeviceCapability_IEEE1394ConfigRomTest() { return EnumValue.Named(typeof(DeviceCapability.DeviceCapability_ENUM), "IEEE1394ConfigRomTest_VAL"); }
  public static IntPtr DeviceCapability_IEEE1394Controller() { return EnumValue.Named(typeof(DeviceCapability.DeviceCapability_ENUM), "IEEE1394Controller_VAL"); }
  public static IntPtr DeviceCapability_InfraredPort() { return EnumValue.Named(typeof(DeviceCapability.DeviceCapability_ENUM), "InfraredPort_VAL"); }
  public static IntPtr DeviceCapability_InternalHub() { return EnumValue.Named(typeof(DeviceCapability.DeviceCapability_ENUM), "InternalHub_VAL"); }
  public static IntPtr DeviceCapability_INVALID() { return EnumValue.Named(typeof(DeviceCapability.DeviceCapability_ENUM), "INVALID_VAL"); }
  public static IntPtr DeviceCapability_IsaBus() { return EnumValue.Named(typeof(DeviceCapability.DeviceCapability_ENUM), "IsaBus_VAL"); }
  public static IntPtr DeviceCapability_ISDNAdapter() { return EnumValue.Named(typeof(DeviceCapability.DeviceCapability_ENUM), "ISDNAdapter_VAL"); }
  public static IntPtr DeviceCapability_Joystick() { return EnumValue.Named(typeof(DeviceCapability.DeviceCapability_ENUM), "Joystick_VAL"); }
  public static IntPtr DeviceCapability_Keyboard() { return EnumValue.Named(typeof(DeviceCapability.DeviceCapability_ENUM), "Keyboard_VAL"); }
  public static IntPtr DeviceCapability_KeyboardTest() { return EnumValue.Named(typeof(DeviceCapability.DeviceCapability_ENUM), "KeyboardTest_VAL"); }
  public static IntPtr DeviceCapability_LidSensor() { return EnumValue.Named(typeof(DeviceCapability.DeviceCapability_ENUM), "LidSensor_VAL"); }
  public static IntPtr DeviceCapability_LptBus() { return EnumValue.Named(typeof(DeviceCapability.DeviceCapability_ENUM), "LptBus_VAL"); }
  public static IntPtr DeviceCapability_LSDRIVE() { return EnumValue.Named(typeof(DeviceCapability.DeviceCapability_ENUM), "LSDRIVE_VAL"); }
  public static IntPtr DeviceCapability_MassStorageController() { return EnumValue.Named(typeof(DeviceCapability.DeviceCapability_ENUM), "MassStorageController_VAL"); }
  public static IntPtr DeviceCapability_Memory() { return EnumValue.Named(typeof(DeviceCapability.DeviceCapability_ENUM), "Memory_VAL"); }
  public static IntPtr DeviceCapability_MemoryBus() { return EnumValue.Named(typeof(DeviceCapability.DeviceCapability_ENUM), "MemoryBus_VAL"); }
  public static IntPtr DeviceCapability_MemoryChip() { return EnumValue.Named(typeof(DeviceCapability.DeviceCapability_ENUM), "MemoryChip_VAL"); }
  public static IntPtr DeviceCapability_MemoryController() { return EnumValue.Named(typeof(DeviceCapability.DeviceCapability_ENUM), "MemoryController_VAL"); }
  public static IntPtr DeviceCapability_Microphone() { return EnumValue.Named(typeof(DeviceCapability.DeviceCapability_ENUM), "Microphone_VAL"); }
  public static IntPtr DeviceCapability_MIDI() { return EnumValue.Named(typeof(DeviceCapability.DeviceCapability_ENUM), "MIDI_VAL"); }
  public static IntPtr DeviceCapability_MMX() { return EnumValue.Named(typeof(DeviceCapability.DeviceCapability_ENUM), "MMX_VAL"); }
  public static IntPtr DeviceCapability_MobileBroadbandInterface() { return EnumValue.Named(typeof(DeviceCapability.DeviceCapability_ENUM), "MobileBroadbandInterface_VAL"); }
  public static IntPtr DeviceCapability_Modem() { return EnumValue.Named(typeof(DeviceCapability.DeviceCapability_ENUM), "Modem_VAL"); }
  public static IntPtr DeviceCapability_Monitor() { return EnumValue.Named(typeof(DeviceCapability.DeviceCapability_ENUM), "Monitor_VAL"); }
  public static IntPtr DeviceCapability_Mouse() { return EnumValue.Named(typeof(DeviceCapability.DeviceCapability_ENUM), "Mouse_VAL"); }
  public static IntPtr DeviceCapability_MouseTest() { return EnumValue.Named(typeof(DeviceCapability.DeviceCapability_ENUM), "MouseTest_VAL"); }
  public static IntPtr DeviceCapability_MT_TapeDrive() { return EnumValue.Named(typeof(DeviceCapability.DeviceCapability_ENUM), "MT_TapeDrive_VAL"); }
  public static IntPtr DeviceCapability_MultiCore() { return EnumValue.Named(typeof(DeviceCapability.DeviceCapability_ENUM), "MultiCore_VAL"); }
  public static IntPtr DeviceCapability_MultiHeadCardReader() { return EnumValue.Named(typeof(DeviceCapability.DeviceCapability_ENUM), "MultiHeadCardReader_VAL"); }
  public static IntPtr DeviceCapability_NetworkCard() { return EnumValue.Named(typeof(DeviceCapability.DeviceCapability_ENUM), "NetworkCard_VAL"); }
  public static IntPtr DeviceCapability_NetworkCardAdvancedTest() { return EnumValue.Named(typeof(DeviceCapability.DeviceCapability_ENUM), "NetworkCardAdvancedTest_VAL"); }
  public static IntPtr DeviceCapability_NetworkCardCableTest() { return EnumValue.Named(typeof(DeviceCapability.DeviceCapability_ENUM), "NetworkCardCableTest_VAL"); }
  public static IntPtr DeviceCapability_NetworkCardExternalLoopbackTest() { return EnumValue.Named(typeof(DeviceCapability.DeviceCapability_ENUM), "NetworkCardExternalLoopbackTest_VAL"); }
  public static IntPtr DeviceCapability_NetworkCardTest() { return EnumValue.Named(typeof(DeviceCapability.DeviceCapability_ENUM), "NetworkCardTest_VAL"); }
  public static IntPtr DeviceCapability_NetworkShare() { return EnumValue.Named(typeof(DeviceCapability.DeviceCapability_ENUM), "NetworkShare_VAL"); }
  public static IntPtr DeviceCapability_NetworkShares() { return EnumValue.Named(typeof(DeviceCapability.DeviceCapability_ENUM), "NetworkShares_VAL"); }
  public static IntPtr DeviceCapability_NIL() { return EnumValue.Named(typeof(DeviceCapability.DeviceCapability_ENUM), "NIL_VAL"); }
  public static IntPtr DeviceCapability_NVRAM() { return EnumValue.Named(typeof(DeviceCapability.DeviceCapability_ENUM), "NVRAM_VAL"); }
  public static IntPtr DeviceCapability_OEMInfo() { return EnumValue.Named(typeof(DeviceCapability.DeviceCapability_ENUM), "OEMInfo_VAL"); }
  public static IntPtr DeviceCapability_OfflinePrinter() { return EnumValue.Named(typeof(DeviceCapability.DeviceCapability_ENUM), "OfflinePrinter_VAL"); }
  public static IntPtr DeviceCapability_OHCI() { return EnumValue.Named(typeof(DeviceCapability.DeviceCapability_ENUM), "OHCI_VAL"); }
  public static IntPtr DeviceCapability_OnBoardDevice() { return EnumValue.Named(typeof(DeviceCapability.DeviceCapability_ENUM), "OnBoardDevice_VAL"); }
  public static IntPtr DeviceCapability_OperatingSystem() { return EnumValue.Named(typeof(DeviceCapability.DeviceCapability_ENUM), "OperatingSystem_VAL"); }
  public static IntPtr DeviceCapability_operatorAssign(HandleRef p0, HandleRef p1) { return IntPtr.Zero; }
  public static IntPtr DeviceCapability_Optical() { return EnumValue.Named(typeof(DeviceCapability.DeviceCapability_ENUM), "Optical_VAL"); }
  public static IntPtr DeviceCapability_Other() { return EnumValue.Named(typeof(DeviceCapability.DeviceCapability_ENUM), "Other_VAL"); }
  public static IntPtr DeviceCapability_ParallelPort() { return EnumValue.Named(typeof(DeviceCapability.DeviceCapability_ENUM), "ParallelPort_VAL"); }
  public static IntPtr DeviceCapability_PasswordManager() { return EnumValue.Named(typeof(DeviceCapability.DeviceCapability_ENUM), "PasswordManager_VAL"); }
  public static IntPtr DeviceCapability_PCCard() { return EnumValue.Named(typeof(DeviceCapability.DeviceCapability_ENUM), "PCCard_VAL"); }
  public static IntPtr DeviceCapability_PCI() { return EnumValue.Named(typeof(DeviceCapability.DeviceCapability_ENUM), "PCI_VAL"); }
  public static IntPtr DeviceCapability_PCIBridge() { return EnumValue.Named(typeof(DeviceCapability.DeviceCapability_ENUM), "PCIBridge_VAL"); }
  public static IntPtr DeviceCapability_PciBus() { return EnumValue.Named(typeof(DeviceCapability.DeviceCapability_ENUM), "PciBus_VAL"); }
  public static IntPtr DeviceCapability_PCICardBusBridge() { return EnumValue.Named(typeof(DeviceCapability.DeviceCapability_ENUM), "PCICardBusBridge_VAL"); }
  public static IntPtr DeviceCapability_PCIEISABridge() { return EnumValue.Named(typeof(DeviceCapability.DeviceCapability_ENUM), "PCIEISABridge_VAL"); }
  public static IntPtr DeviceCapability_PCIExpress() { return EnumValue.Named(typeof(DeviceCapability.DeviceCapability_ENUM), "PCIExpress_VAL"); }
  public static IntPtr DeviceCapability_PCIHostBridge() { return EnumValue.Named(typeof(DeviceCapability.DeviceCapability_ENUM), "PCIHostBridge_VAL"); }
  public static IntPtr DeviceCapability_PCIISABridge() { return EnumValue.Named(typeof(DeviceCapability.DeviceCapability_ENUM), "PCIISABridge_VAL"); }
  public static IntPtr DeviceCapability_PCIPCIBridge() { return EnumValue.Named(typeof(DeviceCapability.DeviceCapability_ENUM), "PCIPCIBridge_VAL"); }
  public static IntPtr DeviceCapability_PCIPCMCIABridge() { return EnumValue.Named(typeof(DeviceCapability.DeviceCapability_ENUM), "PCIPCMCIABridge_VAL"); }
  public static IntPtr DeviceCapability_PCIX() { return EnumValue.Named(typeof(DeviceCapability.DeviceCapability_ENUM), "PCIX_VAL"); }
  public static IntPtr DeviceCapability_PcmciaBus() { return EnumValue.Named(typeof(DeviceCapability.DeviceCapability_ENUM), "PcmciaBus_VAL"); }
  public static IntPtr DeviceCapability_PcmciaController() { return EnumValue.Named(typeof(DeviceCapability.DeviceCapability_ENUM), "PcmciaController_VAL"); }
  public static IntPtr DeviceCapability_PCMCIASlot() { return EnumValue.Named(typeof(DeviceCapability.DeviceCapability_ENUM), "PCMCIASlot_VAL"); }
  public static IntPtr DeviceCapability_PhysicsCard() { return EnumValue.Named(typeof(DeviceCapability.DeviceCapability_ENUM), "PhysicsCard_VAL"); }
  public static IntPtr DeviceCapability_Port() { return EnumValue.Named(typeof(DeviceCapability.DeviceCapability_ENUM), "Port_VAL"); }
  public static IntPtr DeviceCapability_PowerSupply() { return EnumValue.Named(typeof(DeviceCapability.DeviceCapability_ENUM), "PowerSupply_VAL"); }
  public static IntPtr DeviceCapability_Printer() { return EnumValue.Named(typeof(DeviceCapability.DeviceCapability_ENUM), "Printer_VAL"); }
  public static int DeviceCapability_priorityLevel(HandleRef p0) { return 0; }
  public static IntPtr DeviceCapability_PS2Bus() { return EnumValue.Named(typeof(DeviceCapability.DeviceCapability_ENUM), "PS2Bus_VAL"); }
  public static IntPtr DeviceCapability_PSE36() { return EnumValue.Named(typeof(DeviceCapability.DeviceCapability_ENUM), "PSE36_VAL"); }
  public static IntPtr DeviceCapability_RAID() { return EnumValue.Named(typeof(DeviceCapability.DeviceCapability_ENUM), "RAID_VAL"); }
  public static IntPtr DeviceCapability_RAIDSet() { return EnumValue.Named(typeof(DeviceCapability.DeviceCapability_ENUM), "RAIDSet_VAL"); }
  public static IntPtr DeviceCapability_ReadyBoost() { return EnumValue.Named(typeof(DeviceCapability.DeviceCapability_ENUM), "ReadyBoost_VAL"); }
  public static IntPtr DeviceCapability_RealTekNetworkTest() { return EnumValue.Named(typeof(DeviceCapability.DeviceCapability_ENUM), "RealTekNetworkTest_VAL"); }
  public static IntPtr DeviceCapability_RemoteSupervisorAdapter() { return EnumValue.Named(typeof(DeviceCapability.DeviceCapability_ENUM), "RemoteSupervisorAdapter_VAL"); }
  public static IntPtr DeviceCapability_RemovableStorage() { return EnumValue.Named(typeof(DeviceCapability.DeviceCapability_ENUM), "RemovableStorage_VAL"); }
  public static IntPtr DeviceCapability_RescueAndRecovery() { return EnumValue.Named(typeof(DeviceCapability.DeviceCapability_ENUM), "RescueAndRecovery_VAL"); }
  public static IntPtr DeviceCapability_RTC() { return EnumValue.Named(typeof(DeviceCapability.DeviceCapability_ENUM), "RTC_VAL"); }
  public static IntPtr DeviceCapability_RunningApplication() { return EnumValue.Named(typeof(DeviceCapability.DeviceCapability_ENUM), "RunningApplication_VAL"); }
  public static IntPtr DeviceCapability_RunningApplications() { return EnumValue.Named(typeof(DeviceCapability.DeviceCapability_ENUM), "RunningApplications_VAL"); }
  public static IntPtr DeviceCapability_RunningProcess() { return EnumValue.Named(typeof(DeviceCapability.DeviceCapability_ENUM), "RunningProcess_VAL"); }
  public static IntPtr DeviceCapability_RunningProcesses() { return EnumValue.Named(typeof(DeviceCapability.DeviceCapability_ENUM), "RunningProcesses_VAL"); }
  public static IntPtr DeviceCapability_SAS() { return EnumValue.Named(typeof(DeviceCapability.DeviceCapability_ENUM), "SAS_VAL"); }
  public static IntPtr DeviceCapability_SATA() { return EnumValue.Named(typeof(DeviceCapability.DeviceCapability_ENUM), "SATA_VAL"); }
  public static IntPtr DeviceCapability_Scanner() { return EnumValue.Named(typeof(DeviceCapability.DeviceCapability_ENUM), "Scanner_VAL"); }
  public static IntPtr DeviceCapability_ScreenSaver() { return EnumValue.Named(typeof(DeviceCapability.DeviceCapability_ENUM), "ScreenSaver_VAL"); }
  public static IntPtr DeviceCapability_SCSI() { return EnumValue.Named(typeof(DeviceCapability.DeviceCapability_ENUM), "SCSI_VAL"); }
  public static IntPtr DeviceCapability_ScsiBus() { return EnumValue.Named(typeof(DeviceCapability.DeviceCapability_ENUM), "ScsiBus_VAL"); }
  public static IntPtr DeviceCapability_SCSIMMC() { return EnumValue.Named(typeof(DeviceCapability.DeviceCapability_ENUM), "SCSIMMC_VAL"); }
  public static IntPtr DeviceCapability_SCSIRBC() { return EnumValue.Named(typeof(DeviceCapability.DeviceCapability_ENUM), "SCSIRBC_VAL"); }
  public static IntPtr DeviceCapability_SCSISBC() { return EnumValue.Named(typeof(DeviceCapability.DeviceCapability_ENUM), "SCSISBC_VAL"); }
  public static IntPtr DeviceCapability_SCSISCC() { return EnumValue.Named(typeof(DeviceCapability.DeviceCapability_ENUM), "SCSISCC_VAL"); }
  public static IntPtr DeviceCapability_SCSISES() { return EnumValue.Named(typeof(DeviceCapability.DeviceCapability_ENUM), "SCSISES_VAL"); }
  public static IntPtr DeviceCapability_SCSISPC() { return EnumValue.Named(typeof(DeviceCapability.DeviceCapability_ENUM), "SCSISPC_VAL"); }
  public static IntPtr DeviceCapability_SCSISSC() { return EnumValue.Named(typeof(DeviceCapability.DeviceCapability_ENUM), "SCSISSC_VAL"); }
  public static IntPtr DeviceCapability_Security() { return EnumValue.Named(typeof(DeviceCapability.DeviceCapability_ENUM), "Security_VAL"); }
  public static IntPtr DeviceCapability_SerialPort() { return EnumValue.Named(typeof(DeviceCapability.DeviceCapability_ENUM), "SerialPort_VAL"); }
  public static IntPtr DeviceCapability_ServeRaid() { return EnumValue.Named(typeof(DeviceCapability.DeviceCapability_ENUM), "ServeRaid_VAL"); }
  public static IntPtr DeviceCapability_Service() { return EnumValue.Named(typeof(DeviceCapability.DeviceCapability_ENUM), "Service_VAL"); }
  public static void DeviceCapability_setIconResourceBasePath(string p0) { }
  public static IntPtr DeviceCapability_Slot() { return EnumValue.Named(typeof(DeviceCapability.DeviceCapability_ENUM), "Slot_VAL"); }
  public static IntPtr DeviceCapability_SMART() { return EnumValue.Named(typeof(DeviceCapability.DeviceCapability_ENUM), "SMART_VAL"); }
  public static IntPtr DeviceCapability_SMBIOS() { return EnumValue.Named(typeof(DeviceCapability.DeviceCapability_ENUM), "SMBIOS_VAL"); }
  public static IntPtr DeviceCapability_SMBIOS_Struct() { return EnumValue.Named(typeof(DeviceCapability.DeviceCapability_ENUM), "SMBIOS_Struct_VAL"); }
  public static IntPtr DeviceCapability_SMBus() { return EnumValue.Named(typeof(DeviceCapability.DeviceCapability_ENUM), "SMBus_VAL"); }
  public static IntPtr DeviceCapability_SMBusController() { return EnumValue.Named(typeof(DeviceCapability.DeviceCapability_ENUM), "SMBusController_VAL"); }
  public static IntPtr DeviceCapability_Software() { return EnumValue.Named(typeof(DeviceCapability.DeviceCapability_ENUM), "Software_VAL"); }
  public static IntPtr DeviceCapability_SoundCard() { return EnumValue.Named(typeof(DeviceCapability.DeviceCapability_ENUM), "SoundCard_VAL"); }
  public static IntPtr DeviceCapability_Speaker() { return EnumValue.Named(typeof(DeviceCapability.DeviceCapability_ENUM), "Speaker_VAL"); }
  public static IntPtr DeviceCapability_SpywareScanner() { return EnumValue.Named(typeof(DeviceCapability.DeviceCapability_ENUM), "SpywareScanner_VAL"); }
  public static IntPtr DeviceCapability_SSE() { return EnumValue.Named(typeof(DeviceCapability.DeviceCapability_ENUM), "SSE_VAL"); }
  public static IntPtr DeviceCapability_SSE2() { return EnumValue.Named(typeof(DeviceCapability.DeviceCapability_ENUM), "SSE2_VAL"); }
  public static IntPtr DeviceCapability_SSE3() { return EnumValue.Named(typeof(DeviceCapability.DeviceCapability_ENUM), "SSE3_VAL"); }
  public static IntPtr DeviceCapability_SSSE3() { return EnumValue.Named(typeof(DeviceCapability.DeviceCapability_ENUM), "SSSE3_VAL"); }
  public static IntPtr DeviceCapability_StandbyHibernate() { return EnumValue.Named(typeof(DeviceCapability.DeviceCapability_ENUM), "StandbyHibernate_VAL"); }
  public static IntPtr DeviceCapability_SynapticsMouse() { return EnumValue.Named(typeof(DeviceCapability.DeviceCapability_ENUM), "SynapticsMouse_VAL"); }
  public static IntPtr DeviceCapability_SynapticsTouchPad() { return EnumValue.Named(typeof(DeviceCapability.DeviceCapability_ENUM), "SynapticsTouchPad_VAL"); }
  public static IntPtr DeviceCapability_SynapticsTrackpoint() { return EnumValue.Named(typeof(DeviceCapability.DeviceCapability_ENUM), "SynapticsTrackpoint_VAL"); }
  public static IntPtr DeviceCapability_System() { return EnumValue.Named(typeof(DeviceCapability.DeviceCapability_ENUM), "System_VAL"); }
  public static IntPtr DeviceCapability_SystemBoard() { return EnumValue.Named(typeof(DeviceCapability.DeviceCapability_ENUM), "SystemBoard_VAL"); }
  public static IntPtr DeviceCapability_SystemboardAdvancedTest() { return EnumValue.Named(typeof(DeviceCapability.DeviceCapability_ENUM), "SystemboardAdvancedTest_VAL"); }
  public static IntPtr DeviceCapability_SystemBus() { return EnumValue.Named(typeof(DeviceCapability.DeviceCapability_ENUM), "SystemBus_VAL"); }
  public static IntPtr DeviceCapability_SystemDrive() { return EnumValue.Named(typeof(DeviceCapability.DeviceCapability_ENUM), "SystemDrive_VAL"); }
  public static IntPtr DeviceCapability_SystemRestorePoint() { return EnumValue.Named(typeof(DeviceCapability.DeviceCapability_ENUM), "SystemRestorePoint_VAL"); }
  public static IntPtr DeviceCapability_SystemRestorePoints() { return EnumValue.Named(typeof(DeviceCapability.DeviceCapability_ENUM), "SystemRestorePoints_VAL"); }
  public static IntPtr DeviceCapability_SystemUpdate() { return EnumValue.Named(typeof(DeviceCapability.DeviceCapability_ENUM), "SystemUpdate_VAL"); }
  public static IntPtr DeviceCapability_TapeDrive() { return EnumValue.Named(typeof(DeviceCapability.DeviceCapability_ENUM), "TapeDrive_VAL"); }
  public static IntPtr DeviceCapability_TCPIP() { return EnumValue.Named(typeof(DeviceCapability.DeviceCapability_ENUM), "TCPIP_VAL"); }
  public static IntPtr DeviceCapability_TempSensor() { return EnumValue.Named(typeof(DeviceCapability.DeviceCapability_ENUM), "TempSensor_VAL"); }
  public static IntPtr DeviceCapability_ThermalZone() { return EnumValue.Named(typeof(DeviceCapability.DeviceCapability_ENUM), "ThermalZone_VAL"); }
  public static IntPtr DeviceCapability_TokenRing() { return EnumValue.Named(typeof(DeviceCapability.DeviceCapability_ENUM), "TokenRing_VAL"); }
  public static IntPtr DeviceCapability_TouchScreen() { return EnumValue.Named(typeof(DeviceCapability.DeviceCapability_ENUM), "TouchScreen_VAL"); }
  public static IntPtr DeviceCapability_TVTuner() { return EnumValue.Named(typeof(DeviceCapability.DeviceCapability_ENUM), "TVTuner_VAL"); }
  public static IntPtr DeviceCapability_UHCI() { return EnumValue.Named(typeof(DeviceCapability.DeviceCapability_ENUM), "UHCI_VAL"); }
  public static IntPtr DeviceCapability_UnitTester() { return EnumValue.Named(typeof(DeviceCapability.DeviceCapability_ENUM), "UnitTester_VAL"); }
  public static IntPtr DeviceCapability_USB() { return EnumValue.Named(typeof(DeviceCapability.DeviceCapability_ENUM), "USB_VAL"); }
  public static IntPtr DeviceCapability_USB2() { return EnumValue.Named(typeof(DeviceCapability.DeviceCapability_ENUM), "USB2_VAL"); }
  public static IntPtr DeviceCapability_USB_UFI() { return EnumValue.Named(typeof(DeviceCapability.DeviceCapability_ENUM), "USB_UFI_VAL"); }
  public static IntPtr DeviceCapability_UsbBus() { return EnumValue.Named(typeof(DeviceCapability.DeviceCapability_ENUM), "UsbBus_VAL"); }
  public static IntPtr DeviceCapability_USBComposite() { return EnumValue.Named(typeof(DeviceCapability.DeviceCapability_ENUM), "USBComposite_VAL"); }
  public static IntPtr DeviceCapability_USBConfiguration() { return EnumValue.Named(typeof(DeviceCapability.DeviceCapability_ENUM), "USBConfiguration_VAL"); }
  public static IntPtr DeviceCapability_USBController() { return EnumValue.Named(typeof(DeviceCapability.DeviceCapability_ENUM), "USBController_VAL"); }
  public static IntPtr DeviceCapability_USBEndPoint() { return EnumValue.Named(typeof(DeviceCapability.DeviceCapability_ENUM), "USBEndPoint_VAL"); }
  public static IntPtr DeviceCapability_USBInterface() { return EnumValue.Named(typeof(DeviceCapability.DeviceCapability_ENUM), "USBInterface_VAL"); }
  public static IntPtr DeviceCapability_USBMassStorage() { return EnumValue.Named(typeof(DeviceCapability.DeviceCapability_ENUM), "USBMassStorage_VAL"); }
  public static IntPtr DeviceCapability_USBPorts() { return EnumValue.Named(typeof(DeviceCapability.DeviceCapability_ENUM), "USBPorts_VAL"); }
  public static IntPtr DeviceCapability_UserAccount() { return EnumValue.Named(typeof(DeviceCapability.DeviceCapability_ENUM), "UserAccount_VAL"); }
  public static IntPtr DeviceCapability_UserAccounts() { return EnumValue.Named(typeof(DeviceCapability.DeviceCapability_ENUM), "UserAccounts_VAL"); }
  public static IntPtr DeviceCapability_VendorRAIDController() { return EnumValue.Named(typeof(DeviceCapability.DeviceCapability_ENUM), "VendorRAIDController_VAL"); }
  public static IntPtr DeviceCapability_VendorRAIDDrive() { return EnumValue.Named(typeof(DeviceCapability.DeviceCapability_ENUM), "VendorRAIDDrive_VAL"); }
  public static IntPtr DeviceCapability_VendorRAIDPort() { return EnumValue.Named(typeof(DeviceCapability.DeviceCapability_ENUM), "VendorRAIDPort_VAL"); }
  public static IntPtr DeviceCapability_VendorRAIDUnit() { return EnumValue.Named(typeof(DeviceCapability.DeviceCapability_ENUM), "VendorRAIDUnit_VAL"); }
  public static IntPtr DeviceCapability_VendorSpecific0() { return EnumValue.Named(typeof(DeviceCapability.DeviceCapability_ENUM), "VendorSpecific0_VAL"); }
  public static IntPtr DeviceCapability_VendorSpecific1() { return EnumValue.Named(typeof(DeviceCapability.DeviceCapability_ENUM), "VendorSpecific1_VAL"); }
  public static IntPtr DeviceCapability_VendorSpecific2() { return EnumValue.Named(typeof(DeviceCapability.DeviceCapability_ENUM), "VendorSpecific2_VAL"); }
  public static IntPtr DeviceCapability_VendorSpecific3() { return EnumValue.Named(typeof(DeviceCapability.DeviceCapability_ENUM), "VendorSpecific3_VAL"); }
  public static IntPtr DeviceCapability_VendorSpecific4() { return EnumValue.Named(typeof(DeviceCapability.DeviceCapability_ENUM), "VendorSpecific4_VAL"); }
  public static IntPtr DeviceCapability_VideoCapture() { return EnumValue.Named(typeof(DeviceCapability.DeviceCapability_ENUM), "VideoCapture_VAL"); }
  public static IntPtr DeviceCapability_VideoCaptureBaseFilter() { return EnumValue.Named(typeof(DeviceCapability.DeviceCapability_ENUM), "VideoCaptureBaseFilter_VAL"); }
  public static IntPtr DeviceCapability_VideoCard() { return EnumValue.Named(typeof(DeviceCapability.DeviceCapability_ENUM), "VideoCard_VAL"); }
  public static IntPtr DeviceCapability_VideoMemoryTest() { return EnumValue.Named(typeof(DeviceCapability.DeviceCapability_ENUM), "VideoMemoryTest_VAL"); }
  public static IntPtr DeviceCapability_VideoPort() { return EnumValue.Named(typeof(DeviceCapability.DeviceCapability_ENUM), "VideoPort_VAL"); }
  public static IntPtr DeviceCapability_VirusScanner() { return EnumValue.Named(typeof(DeviceCapability.DeviceCapability_ENUM), "VirusScanner_VAL"); }
  public static IntPtr DeviceCapability_VoltSensor() { return EnumValue.Named(typeof(DeviceCapability.DeviceCapability_ENUM), "VoltSensor_VAL"); }
  public static IntPtr DeviceCapability_WebBrowser() { return EnumValue.Named(typeof(DeviceCapability.DeviceCapability_ENUM), "WebBrowser_VAL"); }
  public static IntPtr DeviceCapability_WiKeyboard() { return EnumValue.Named(typeof(DeviceCapability.DeviceCapability_ENUM), "WiKeyboard_VAL"); }
  public static IntPtr DeviceCapability_WiMouse() { return EnumValue.Named(typeof(DeviceCapability.DeviceCapability_ENUM), "WiMouse_VAL"); }
  public static IntPtr DeviceCapability_WiMouseTest() { return EnumValue.Named(typeof(DeviceCapability.DeviceCapability_ENUM), "WiMouseTest_VAL"); }
  public static IntPtr DeviceCapability_WindowsBackup() { return EnumValue.Named(typeof(DeviceCapability.DeviceCapability_ENUM), "WindowsBackup_VAL"); }
  public static IntPtr DeviceCapability_WindowsPassword() { return EnumValue.Named(typeof(DeviceCapability.DeviceCapability_ENUM), "WindowsPassword_VAL"); }
  public static IntPtr DeviceCapability_WindowsUpdate() { return EnumValue.Named(typeof(DeviceCapability.DeviceCapability_ENUM), "WindowsUpdate_VAL"); }
  public static IntPtr DeviceCapability_Wireless() { return EnumValue.Named(typeof(DeviceCapability.DeviceCapability_ENUM), "Wireless_VAL"); }
  public static IntPtr DeviceCapability_WirelessNetworkCardAdvancedTest() { return EnumValue.Named(typeof(DeviceCapability.DeviceCapability_ENUM), "WirelessNetworkCardAdvancedTest_VAL"); }
  public static IntPtr DeviceCapability_WirelessNetworkCardTest() { return EnumValue.Named(typeof(DeviceCapability.DeviceCapability_ENUM), "WirelessNetworkCardTest_VAL"); }
  public static IntPtr DeviceCapability_ZipDrive() { return EnumValue.Named(typeof(DeviceCapability.DeviceCapability_ENUM), "ZipDrive_VAL"); }
  public static IntPtr DeviceCapabilityUpcast(IntPtr p0) { return p0; }
  public static IntPtr DeviceChangedUpcast(IntPtr p0) { return p0; }
  public static IntPtr DeviceMatch_capabilities(HandleRef p0) { return S(""); }
  public static int DeviceMatch_classId(HandleRef p0) { return 0; }
  public static IntPtr DeviceMatch_createFromXmlNode(HandleRef p0) { return IntPtr.Zero; }
  public static IntPtr DeviceMatch_createXmlNode(HandleRef p0) { return IntPtr.Zero; }
  public static uint DeviceMatch_deviceIndex(HandleRef p0) { return 0; }
  public static IntPtr DeviceMatch_enumerateSystemObjects(HandleRef p0) { return IntPtr.Zero; }
  public static IntPtr DeviceMatch_getItemHasNoAssociationsMessage(HandleRef p0, string p1) { return S(""); }
  public static IntPtr DeviceMatch_getItemNotAssociatedMessage(HandleRef p0, string p1) { return S(""); }
  public static IntPtr DeviceMatch_getItemNotEnumeratedMessage(HandleRef p0, string p1) { return S(""); }
  public static IntPtr DeviceMatch_hwLocator(HandleRef p0) { return S(""); }
  public static IntPtr DeviceMatch_module(HandleRef p0) { return S(""); }
  public static bool DeviceMatch_operatorEquals(HandleRef p0, HandleRef p1) { return false; }
  public static IntPtr DeviceMatch_osLocator(HandleRef p0) { return S(""); }
  public static bool DeviceMatch_required(HandleRef p0) { return false; }
  public static void DeviceMatch_setCapabilities(HandleRef p0, string p1) { }
  public static void DeviceMatch_setDeviceIndex(HandleRef p0, uint p1) { }
  public static void DeviceMatch_setHwLocator(HandleRef p0, string p1) { }
  public static void DeviceMatch_setModule(HandleRef p0, string p1) { }
  public static void DeviceMatch_setOsLocator(HandleRef p0, string p1) { }
  public static void DeviceMatch_setRequired(HandleRef p0, string p1) { }
  public static void DeviceMatch_setType(HandleRef p0, string p1) { }
  public static IntPtr DeviceMatch_toShortString(HandleRef p0) { return S(""); }
  public static IntPtr DeviceMatch_toString(HandleRef p0) { return S(""); }
  public static IntPtr DeviceMatch_type(HandleRef p0) { return S(""); }
  public static void DeviceMatch_viewAssociationWith(HandleRef p0, HandleRef p1, HandleRef p2) { }
  public static void DeviceMatch_viewAssociationWithTestMatch(HandleRef p0, HandleRef p1, HandleRef p2) { }
  public static IntPtr DeviceMatchUpcast(IntPtr p0) { return p0; }
  public static IntPtr DeviceMoved_newDevice(HandleRef p0) { return IntPtr.Zero; }
  public static IntPtr DeviceMoved_oldDevice(HandleRef p0) { return IntPtr.Zero; }
  public static IntPtr DeviceMovedUpcast(IntPtr p0) { return p0; }
  public static IntPtr DeviceNodeUpcast(IntPtr p0) { return p0; }
  public static void DeviceObserver_director_connect(HandleRef p0, DeviceObserver.SwigDelegateDeviceObserver_0 p1, DeviceObserver.SwigDelegateDeviceObserver_1 p2, DeviceObserver.SwigDelegateDeviceObserver_2 p3, DeviceObserver.SwigDelegateDeviceObserver_3 p4, DeviceObserver.SwigDelegateDeviceObserver_4 p5, DeviceObserver.SwigDelegateDeviceObserver_5 p6, DeviceObserver.SwigDelegateDeviceObserver_6 p7) { DirectorObject.Connect(p0, p1, p2, p3, p4, p5, p6, p7); }
  public static void DeviceObserver_handleDeviceAboutToBeRemoved(HandleRef p0, HandleRef p1) { }
  public static void DeviceObserver_handleDeviceAboutToBeRemovedSwigExplicitDeviceObserver(HandleRef p0, HandleRef p1) { }
  public static void DeviceObserver_handleDevicePropertyChanged(HandleRef p0, HandleRef p1, string p2) { }
  public static void DeviceObserver_handleDevicePropertyChangedSwigExplicitDeviceObserver(HandleRef p0, HandleRef p1, string p2) { }
  public static void DeviceObserver_handleDeviceRemoved(HandleRef p0, HandleRef p1) { }
  public static void DeviceObserver_handleDeviceRemovedSwigExplicitDeviceObserver(HandleRef p0, HandleRef p1) { }
  public static void DeviceObserver_handleNewProperty(HandleRef p0, HandleRef p1, HandleRef p2) { }
  public static void DeviceObserver_handleNewPropertySwigExplicitDeviceObserver(HandleRef p0, HandleRef p1, HandleRef p2) { }
  public static void DeviceObserver_handlePropertyAboutToBeChanged(HandleRef p0, HandleRef p1, HandleRef p2, HandleRef p3) { }
  public static void DeviceObserver_handlePropertyAboutToBeChangedSwigExplicitDeviceObserver(HandleRef p0, HandleRef p1, HandleRef p2, HandleRef p3) { }
  public static void DeviceObserver_handlePropertyAboutToBeRemoved(HandleRef p0, HandleRef p1, HandleRef p2) { }
  public static void DeviceObserver_handlePropertyAboutToBeRemovedSwigExplicitDeviceObserver(HandleRef p0, HandleRef p1, HandleRef p2) { }
  public static void DeviceObserver_handlePropertyChanged(HandleRef p0, HandleRef p1, HandleRef p2) { }
  public static void DeviceObserver_handlePropertyChangedSwigExplicitDeviceObserver(HandleRef p0, HandleRef p1, HandleRef p2) { }
  public static IntPtr DeviceProperty_childProperty(HandleRef p0, int p1) { return IntPtr.Zero; }
  public static IntPtr DeviceProperty_childPropertyByKey(HandleRef p0, string p1) { return IntPtr.Zero; }
  public static IntPtr DeviceProperty_getImp(HandleRef p0) { return IntPtr.Zero; }
  public static IntPtr DeviceProperty_observerAtIndex(HandleRef p0, uint p1) { return IntPtr.Zero; }
  public static uint DeviceProperty_observerCount(HandleRef p0) { return 0; }
  public static IntPtr DeviceProperty_observerLock(HandleRef p0) { return IntPtr.Zero; }
  public static IntPtr DeviceProperty_sourceModule(HandleRef p0) { return IntPtr.Zero; }
  public static IntPtr DeviceProperty_toArray(HandleRef p0) { return IntPtr.Zero; }
  public static bool DeviceProperty_willBeDiscoveredLater(HandleRef p0) { return false; }
  public static IntPtr DevicePropertyUpcast(IntPtr p0) { return p0; }
  public static IntPtr DeviceRemovedUpcast(IntPtr p0) { return p0; }
  public static uint DeviceState_constantCount() { return EnumValue.Count(typeof(DeviceState.DeviceState_ENUM)); }
  public static IntPtr DeviceState_DISABLED() { return EnumValue.Named(typeof(DeviceState.DeviceState_ENUM), "DISABLED_VAL"); }
  public static int DeviceState_enumValue(HandleRef p0) { return EnumValue.ValueOf(p0); }
  public static IntPtr DeviceState_FUNCTIONAL() { return EnumValue.Named(typeof(DeviceState.DeviceState_ENUM), "FUNCTIONAL_VAL"); }
  public static IntPtr DeviceState_getConstantByIndex(uint p0) { return EnumValue.Of(typeof(DeviceState.DeviceState_ENUM), (int)p0); }
  public static IntPtr DeviceState_getConstantByString__SWIG_0(string p0, bool p1) { return EnumValue.ByName(typeof(DeviceState.DeviceState_ENUM), p0, p1); }
  public static IntPtr DeviceState_getConstantByString__SWIG_1(string p0) { return EnumValue.ByName(typeof(DeviceState.DeviceState_ENUM), p0, true); }
  public static IntPtr DeviceState_MISCONFIGURED() { return EnumValue.Named(typeof(DeviceState.DeviceState_ENUM), "MISCONFIGURED_VAL"); }
  public static bool DeviceState_operatorEquals(HandleRef p0, HandleRef p1) { return EnumValue.Equal(p0, p1); }
  public static bool DeviceState_operatorNotEquals(HandleRef p0, HandleRef p1) { return !EnumValue.Equal(p0, p1); }
  public static IntPtr DeviceState_OTHER() { return EnumValue.Named(typeof(DeviceState.DeviceState_ENUM), "OTHER_VAL"); }
  public static IntPtr DeviceState_stringValue(HandleRef p0) { return EnumValue.NameOf(p0); }
  public static IntPtr DeviceState_toString(HandleRef p0) { return EnumValue.NameOf(p0); }
  public static IntPtr DeviceStateUpcast(IntPtr p0) { return p0; }
  public static bool DeviceToTest_canAssociateWith(HandleRef p0, HandleRef p1) { return false; }
  public static bool DeviceToTest_canAssociateWithBenchmarkToRun(HandleRef p0, HandleRef p1) { return false; }
  public static bool DeviceToTest_canAssociateWithTestToRun(HandleRef p0, HandleRef p1) { return false; }
  public static int DeviceToTest_classId(HandleRef p0) { return 0; }
  public static IntPtr DeviceToTest_getAsapiObject(HandleRef p0) { return IntPtr.Zero; }
  public static IntPtr DeviceToTest_getAssociationWith(HandleRef p0, HandleRef p1) { return IntPtr.Zero; }
  public static IntPtr DeviceToTest_getAssociationWithBenchmarkToRun(HandleRef p0, HandleRef p1) { return IntPtr.Zero; }
  public static IntPtr DeviceToTest_getAssociationWithTestToRun(HandleRef p0, HandleRef p1) { return IntPtr.Zero; }
  public static IntPtr DeviceToTest_getDefaultAssociations(HandleRef p0) { return IntPtr.Zero; }
  public static IntPtr DeviceToTest_guid(HandleRef p0) { return S(""); }
  public static bool DeviceToTest_hasDefaultAssociations(HandleRef p0) { return false; }
  public static IntPtr DeviceToTest_sourceScriptElement(HandleRef p0) { return IntPtr.Zero; }
  public static IntPtr DeviceToTestUpcast(IntPtr p0) { return p0; }
  public static IntPtr DeviceUpcast(IntPtr p0) { return p0; }
  public static void enableLogging__SWIG_0(bool p0, string p1) { }
  public static void enableLogging__SWIG_1(bool p0) { }
  public static void EnumerationObserver_director_connect(HandleRef p0, EnumerationObserver.SwigDelegateEnumerationObserver_0 p1, EnumerationObserver.SwigDelegateEnumerationObserver_1 p2, EnumerationObserver.SwigDelegateEnumerationObserver_2 p3, EnumerationObserver.SwigDelegateEnumerationObserver_3 p4, EnumerationObserver.SwigDelegateEnumerationObserver_4 p5, EnumerationObserver.SwigDelegateEnumerationObserver_5 p6, EnumerationObserver.SwigDelegateEnumerationObserver_6 p7, EnumerationObserver.SwigDelegateEnumerationObserver_7 p8, EnumerationObserver.SwigDelegateEnumerationObserver_8 p9, EnumerationObserver.SwigDelegateEnumerationObserver_9 p10, EnumerationObserver.SwigDelegateEnumerationObserver_10 p11, EnumerationObserver.SwigDelegateEnumerationObserver_11 p12, EnumerationObserver.SwigDelegateEnumerationObserver_12 p13, EnumerationObserver.SwigDelegateEnumerationObserver_13 p14, EnumerationObserver.SwigDelegateEnumerationObserver_14 p15) { DirectorObject.Connect(p0, p1, p2, p3, p4, p5, p6, p7, p8, p9, p10, p11, p12, p13, p14, p15); }
  public static void EnumerationObserver_handleAlert(HandleRef p0, HandleRef p1) { }
  public static void EnumerationObserver_handleAlertAboutToBeRemoved(HandleRef p0, HandleRef p1) { }
  public static void EnumerationObserver_handleAlertAboutToBeRemovedSwigExplicitEnumerationObserver(HandleRef p0, HandleRef p1) { }
  public static void EnumerationObserver_handleAlertRemoved(HandleRef p0, HandleRef p1) { }
  public static void EnumerationObserver_handleAlertRemovedSwigExplicitEnumerationObserver(HandleRef p0, HandleRef p1) { }
  public static void EnumerationObserver_handleAlertSwigExplicitEnumerationObserver(HandleRef p0, HandleRef p1) { }
  public static void EnumerationObserver_handleDeviceAboutToBeRemoved(HandleRef p0, HandleRef p1) { }
  public static void EnumerationObserver_handleDeviceAboutToBeRemovedSwigExplicitEnumerationObserver(HandleRef p0, HandleRef p1) { }
  public static void EnumerationObserver_handleDeviceEnumerationCompleted(HandleRef p0, string p1, uint p2, double p3) { }
  public static void EnumerationObserver_handleDeviceEnumerationFailed(HandleRef p0, string p1, string p2, double p3) { }
  public static void EnumerationObserver_handleDeviceRemoved(HandleRef p0, HandleRef p1) { }
  public static void EnumerationObserver_handleDeviceRemovedSwigExplicitEnumerationObserver(HandleRef p0, HandleRef p1) { }
  public static void EnumerationObserver_handleEnumerationComplete(HandleRef p0, bool p1) { }
  public static void EnumerationObserver_handleEnumerationCompleteSwigExplicitEnumerationObserver(HandleRef p0, bool p1) { }
  public static void EnumerationObserver_handleNewDevice(HandleRef p0, HandleRef p1) { }
  public static void EnumerationObserver_handleNewDeviceSwigExplicitEnumerationObserver(HandleRef p0, HandleRef p1) { }
  public static void EnumerationObserver_handleNewProperty(HandleRef p0, HandleRef p1, HandleRef p2) { }
  public static void EnumerationObserver_handleNewPropertySwigExplicitEnumerationObserver(HandleRef p0, HandleRef p1, HandleRef p2) { }
  public static void EnumerationObserver_handlePropertyAboutToBeChanged(HandleRef p0, HandleRef p1, HandleRef p2, HandleRef p3) { }
  public static void EnumerationObserver_handlePropertyAboutToBeChangedSwigExplicitEnumerationObserver(HandleRef p0, HandleRef p1, HandleRef p2, HandleRef p3) { }
  public static void EnumerationObserver_handlePropertyAboutToBeRemoved(HandleRef p0, HandleRef p1, HandleRef p2) { }
  public static void EnumerationObserver_handlePropertyAboutToBeRemovedSwigExplicitEnumerationObserver(HandleRef p0, HandleRef p1, HandleRef p2) { }
  public static void EnumerationObserver_handlePropertyChanged(HandleRef p0, HandleRef p1, HandleRef p2) { }
  public static void EnumerationObserver_handlePropertyChangedSwigExplicitEnumerationObserver(HandleRef p0, HandleRef p1, HandleRef p2) { }
  public static void EnumerationObserver_handleTestEnumerationCompleted(HandleRef p0, string p1, uint p2, double p3) { }
  public static void EnumerationObserver_handleTestEnumerationFailed(HandleRef p0, string p1, string p2, double p3) { }
  public static uint EventType_constantCount() { return EnumValue.Count(typeof(EventType.EventType_ENUM)); }
  public static int EventType_enumValue(HandleRef p0) { return EnumValue.ValueOf(p0); }
  public static IntPtr EventType_ERR() { return EnumValue.Named(typeof(EventType.EventType_ENUM), "ERR_VAL"); }
  public static IntPtr EventType_getConstantByIndex(uint p0) { return EnumValue.Of(typeof(EventType.EventType_ENUM), (int)p0); }
  public static IntPtr EventType_getConstantByString__SWIG_0(string p0, bool p1) { return EnumValue.ByName(typeof(EventType.EventType_ENUM), p0, p1); }
  public static IntPtr EventType_getConstantByString__SWIG_1(string p0) { return EnumValue.ByName(typeof(EventType.EventType_ENUM), p0, true); }
  public static IntPtr EventType_INFORMATIVE() { return EnumValue.Named(typeof(EventType.EventType_ENUM), "INFORMATIVE_VAL"); }
  public static IntPtr EventType_localizedString(HandleRef p0) { return S(""); }
  public static bool EventType_operatorEquals(HandleRef p0, HandleRef p1) { return EnumValue.Equal(p0, p1); }
  public static bool EventType_operatorNotEquals(HandleRef p0, HandleRef p1) { return !EnumValue.Equal(p0, p1); }
  public static IntPtr EventType_PROGRESS() { return EnumValue.Named(typeof(EventType.EventType_ENUM), "PROGRESS_VAL"); }
  public static IntPtr EventType_stringValue(HandleRef p0) { return EnumValue.NameOf(p0); }
  public static IntPtr EventType_toString(HandleRef p0) { return EnumValue.NameOf(p0); }
  public static IntPtr EventType_UNINITIALIZED() { return EnumValue.Named(typeof(EventType.EventType_ENUM), "UNINITIALIZED_VAL"); }
  public static IntPtr EventType_WARNING() { return EnumValue.Named(typeof(EventType.EventType_ENUM), "WARNING_VAL"); }
  public static IntPtr EventTypeUpcast(IntPtr p0) { return p0; }
  public static int ExcludeTestMatch_classId(HandleRef p0) { return 0; }
  public static IntPtr ExcludeTestMatch_createFromXmlNode(HandleRef p0) { return IntPtr.Zero; }
  public static IntPtr ExcludeTestMatch_createXmlNode(HandleRef p0) { return IntPtr.Zero; }
  public static IntPtr ExcludeTestMatch_key(HandleRef p0) { return S(""); }
  public static bool ExcludeTestMatch_operatorEquals(HandleRef p0, HandleRef p1) { return false; }
  public static void ExcludeTestMatch_setKey(HandleRef p0, string p1) { }
  public static IntPtr ExcludeTestMatch_toShortString(HandleRef p0) { return S(""); }
  public static IntPtr ExcludeTestMatch_toString(HandleRef p0) { return S(""); }
  public static IntPtr ExcludeTestMatchUpcast(IntPtr p0) { return p0; }
  public static IntPtr firstTestRun__SWIG_0(HandleRef p0) { return IntPtr.Zero; }
  public static IntPtr firstTestRun__SWIG_1() { return IntPtr.Zero; }
  public static IntPtr GenericDeviceAdded_device(HandleRef p0) { return IntPtr.Zero; }
  public static IntPtr GenericDeviceAddedUpcast(IntPtr p0) { return p0; }
  public static IntPtr GenericDeviceChanged_newDevice(HandleRef p0) { return IntPtr.Zero; }
  public static IntPtr GenericDeviceChanged_oldDevice(HandleRef p0) { return IntPtr.Zero; }
  public static IntPtr GenericDeviceChangedUpcast(IntPtr p0) { return p0; }
  public static IntPtr GenericDeviceRemoved_device(HandleRef p0) { return IntPtr.Zero; }
  public static IntPtr GenericDeviceRemovedUpcast(IntPtr p0) { return p0; }
  public static bool getCopyrightString(HandleRef p0) { return false; }
  public static bool getDisabledCommands__SWIG_0(HandleRef p0, HandleRef p1) { return false; }
  public static bool getDisabledCommands__SWIG_1(HandleRef p0) { return false; }
  public static bool getFailReasons(HandleRef p0) { return false; }
  public static bool getManufacturerStr(HandleRef p0) { return false; }
  public static void getServer(HandleRef p0, HandleRef p1) { }
  public static bool getSplashText(HandleRef p0) { return false; }
  public static bool GetSplashText__SWIG_0(HandleRef p0, string p1, string p2, string p3) { return false; }
  public static bool GetSplashText__SWIG_1(HandleRef p0, string p1, string p2) { return false; }
  public static bool GetSplashText__SWIG_2(HandleRef p0, string p1) { return false; }
  public static bool GetSplashText__SWIG_3(HandleRef p0) { return false; }
  public static IntPtr getSystemDefaultLang() { return IntPtr.Zero; }
  public static bool getTestRuns__SWIG_0(HandleRef p0) { return false; }
  public static bool getTestRuns__SWIG_1() { return false; }
  public static IntPtr getUserDefaultLang() { return IntPtr.Zero; }
  public static IntPtr getValue(string p0) { return S(""); }
  public static IntPtr HelpNode_operatorAssign(HandleRef p0, HandleRef p1) { return IntPtr.Zero; }
  public static void ICategoryHandler_director_connect(HandleRef p0, ICategoryHandler.SwigDelegateICategoryHandler_0 p1, ICategoryHandler.SwigDelegateICategoryHandler_1 p2, ICategoryHandler.SwigDelegateICategoryHandler_2 p3, ICategoryHandler.SwigDelegateICategoryHandler_3 p4, ICategoryHandler.SwigDelegateICategoryHandler_4 p5, ICategoryHandler.SwigDelegateICategoryHandler_5 p6, ICategoryHandler.SwigDelegateICategoryHandler_6 p7, ICategoryHandler.SwigDelegateICategoryHandler_7 p8, ICategoryHandler.SwigDelegateICategoryHandler_8 p9) { DirectorObject.Connect(p0, p1, p2, p3, p4, p5, p6, p7, p8, p9); }
  public static bool ICategoryHandler_handleAlert(HandleRef p0, HandleRef p1) { return false; }
  public static bool ICategoryHandler_handleAlertSwigExplicitICategoryHandler(HandleRef p0, HandleRef p1) { return false; }
  public static bool ICategoryHandler_handleCategory(HandleRef p0, HandleRef p1) { return false; }
  public static bool ICategoryHandler_handleCategoryExit(HandleRef p0, HandleRef p1) { return false; }
  public static bool ICategoryHandler_handleCategoryExitSwigExplicitICategoryHandler(HandleRef p0, HandleRef p1) { return false; }
  public static bool ICategoryHandler_handleCategorySwigExplicitICategoryHandler(HandleRef p0, HandleRef p1) { return false; }
  public static bool ICategoryHandler_handleDevice(HandleRef p0, HandleRef p1) { return false; }
  public static bool ICategoryHandler_handleDeviceExit(HandleRef p0, HandleRef p1) { return false; }
  public static bool ICategoryHandler_handleDeviceExitSwigExplicitICategoryHandler(HandleRef p0, HandleRef p1) { return false; }
  public static bool ICategoryHandler_handleDeviceSwigExplicitICategoryHandler(HandleRef p0, HandleRef p1) { return false; }
  public static bool ICategoryHandler_handleProperty(HandleRef p0, HandleRef p1) { return false; }
  public static bool ICategoryHandler_handlePropertyExit(HandleRef p0, HandleRef p1) { return false; }
  public static bool ICategoryHandler_handlePropertyExitSwigExplicitICategoryHandler(HandleRef p0, HandleRef p1) { return false; }
  public static bool ICategoryHandler_handlePropertySwigExplicitICategoryHandler(HandleRef p0, HandleRef p1) { return false; }
  public static bool ICategoryHandler_handleTool(HandleRef p0, HandleRef p1) { return false; }
  public static bool ICategoryHandler_handleToolSwigExplicitICategoryHandler(HandleRef p0, HandleRef p1) { return false; }
  public static bool ICategoryHandler_handleUIElement(HandleRef p0, HandleRef p1) { return false; }
  public static bool ICategoryHandler_handleUIElementSwigExplicitICategoryHandler(HandleRef p0, HandleRef p1) { return false; }
  public static IntPtr IDeviceChangedUpcast(IntPtr p0) { return p0; }
  public static IntPtr IDeviceChangeUpcast(IntPtr p0) { return p0; }
  public static void IProfilingChangeVisitor_director_connect(HandleRef p0, IProfilingChangeVisitor.SwigDelegateIProfilingChangeVisitor_0 p1, IProfilingChangeVisitor.SwigDelegateIProfilingChangeVisitor_1 p2, IProfilingChangeVisitor.SwigDelegateIProfilingChangeVisitor_2 p3, IProfilingChangeVisitor.SwigDelegateIProfilingChangeVisitor_3 p4, IProfilingChangeVisitor.SwigDelegateIProfilingChangeVisitor_4 p5, IProfilingChangeVisitor.SwigDelegateIProfilingChangeVisitor_5 p6, IProfilingChangeVisitor.SwigDelegateIProfilingChangeVisitor_6 p7, IProfilingChangeVisitor.SwigDelegateIProfilingChangeVisitor_7 p8, IProfilingChangeVisitor.SwigDelegateIProfilingChangeVisitor_8 p9, IProfilingChangeVisitor.SwigDelegateIProfilingChangeVisitor_9 p10) { DirectorObject.Connect(p0, p1, p2, p3, p4, p5, p6, p7, p8, p9, p10); }
  public static void IProfilingChangeVisitor_exitDeviceChanged(HandleRef p0, HandleRef p1) { }
  public static void IProfilingChangeVisitor_exitDeviceChangedSwigExplicitIProfilingChangeVisitor(HandleRef p0, HandleRef p1) { }
  public static void IProfilingChangeVisitor_exitGenericDeviceChanged(HandleRef p0, HandleRef p1) { }
  public static void IProfilingChangeVisitor_exitGenericDeviceChangedSwigExplicitIProfilingChangeVisitor(HandleRef p0, HandleRef p1) { }
  public static void IProfilingChangeVisitor_visitDeviceAdded(HandleRef p0, HandleRef p1) { }
  public static void IProfilingChangeVisitor_visitDeviceAddedSwigExplicitIProfilingChangeVisitor(HandleRef p0, HandleRef p1) { }
  public static void IProfilingChangeVisitor_visitDeviceChanged(HandleRef p0, HandleRef p1) { }
  public static void IProfilingChangeVisitor_visitDeviceChangedSwigExplicitIProfilingChangeVisitor(HandleRef p0, HandleRef p1) { }
  public static void IProfilingChangeVisitor_visitDeviceMoved(HandleRef p0, HandleRef p1) { }
  public static void IProfilingChangeVisitor_visitDeviceMovedSwigExplicitIProfilingChangeVisitor(HandleRef p0, HandleRef p1) { }
  public static void IProfilingChangeVisitor_visitDeviceRemoved(HandleRef p0, HandleRef p1) { }
  public static void IProfilingChangeVisitor_visitDeviceRemovedSwigExplicitIProfilingChangeVisitor(HandleRef p0, HandleRef p1) { }
  public static void IProfilingChangeVisitor_visitGenericDeviceAdded(HandleRef p0, HandleRef p1) { }
  public static void IProfilingChangeVisitor_visitGenericDeviceAddedSwigExplicitIProfilingChangeVisitor(HandleRef p0, HandleRef p1) { }
  public static void IProfilingChangeVisitor_visitGenericDeviceChanged(HandleRef p0, HandleRef p1) { }
  public static void IProfilingChangeVisitor_visitGenericDeviceChangedSwigExplicitIProfilingChangeVisitor(HandleRef p0, HandleRef p1) { }
  public static void IProfilingChangeVisitor_visitGenericDeviceRemoved(HandleRef p0, HandleRef p1) { }
  public static void IProfilingChangeVisitor_visitGenericDeviceRemovedSwigExplicitIProfilingChangeVisitor(HandleRef p0, HandleRef p1) { }
  public static void IProfilingChangeVisitor_visitPropertyChanged(HandleRef p0, HandleRef p1) { }
  public static void IProfilingChangeVisitor_visitPropertyChangedSwigExplicitIProfilingChangeVisitor(HandleRef p0, HandleRef p1) { }
  public static IntPtr IPropertyChangeUpcast(IntPtr p0) { return p0; }
  public static bool isDemo() { return false; }
  public static bool isDemoSysinfo() { return false; }
  public static bool isProfilerEnabled() { return false; }
  public static bool isSeparateProcess() { return false; }
  public static bool IsSplashRequired(bool p0) { return false; }
  public static bool loadPlugin(string p0) { return false; }
  public static IntPtr loggingBaseDir() { return S(""); }
  public static void MessageBox2__predestruct(HandleRef p0) { }
  public static void MessageBox2_director_connect(HandleRef p0, MessageBox2.SwigDelegateMessageBox2_0 p1, MessageBox2.SwigDelegateMessageBox2_1 p2, MessageBox2.SwigDelegateMessageBox2_2 p3) { DirectorObject.Connect(p0, p1, p2, p3); }
  public static bool MessageBox2_doDisplay(HandleRef p0) { return false; }
  public static bool MessageBox2_doDisplaySwigExplicitMessageBox2(HandleRef p0) { return false; }
  public static bool MessageBox2_doDisplayThread(HandleRef p0) { return false; }
  public static bool MessageBox2_doDisplayThreadSwigExplicitMessageBox2(HandleRef p0) { return false; }
  public static void MessageBox2_toString(HandleRef p0, HandleRef p1) { }
  public static bool MessageBox2Observer_addToTestRun(HandleRef p0, HandleRef p1, string p2) { return false; }
  public static bool MessageBox2Observer_createMessageBox2(HandleRef p0, HandleRef p1, string p2, uint p3) { return false; }
  public static void MessageBox2Observer_director_connect(HandleRef p0, MessageBox2Observer.SwigDelegateMessageBox2Observer_0 p1) { DirectorObject.Connect(p0, p1); }
  public static bool MessageBox2Observer_handleCancel(HandleRef p0) { return false; }
  public static bool MessageBox2Observer_handleRequest(HandleRef p0) { return false; }
  public static IntPtr Module_buildDate(HandleRef p0) { return S(""); }
  public static IntPtr Module_getImp(HandleRef p0) { return IntPtr.Zero; }
  public static IntPtr Module_toString__SWIG_0(HandleRef p0, uint p1, bool p2) { return S(""); }
  public static IntPtr Module_toString__SWIG_1(HandleRef p0, uint p1) { return S(""); }
  public static IntPtr Module_type(HandleRef p0) { return IntPtr.Zero; }
  public static IntPtr ModuleType_ALL() { return EnumValue.Named(typeof(ModuleType.ModuleType_ENUM), "ALL_VAL"); }
  public static uint ModuleType_constantCount() { return EnumValue.Count(typeof(ModuleType.ModuleType_ENUM)); }
  public static IntPtr ModuleType_DIAG() { return EnumValue.Named(typeof(ModuleType.ModuleType_ENUM), "DIAG_VAL"); }
  public static int ModuleType_enumValue(HandleRef p0) { return EnumValue.ValueOf(p0); }
  public static IntPtr ModuleType_getConstantByIndex(uint p0) { return EnumValue.Of(typeof(ModuleType.ModuleType_ENUM), (int)p0); }
  public static IntPtr ModuleType_getConstantByString__SWIG_0(string p0, bool p1) { return EnumValue.ByName(typeof(ModuleType.ModuleType_ENUM), p0, p1); }
  public static IntPtr ModuleType_getConstantByString__SWIG_1(string p0) { return EnumValue.ByName(typeof(ModuleType.ModuleType_ENUM), p0, true); }
  public static IntPtr ModuleType_INDICATOR() { return EnumValue.Named(typeof(ModuleType.ModuleType_ENUM), "INDICATOR_VAL"); }
  public static bool ModuleType_operatorEquals(HandleRef p0, HandleRef p1) { return EnumValue.Equal(p0, p1); }
  public static bool ModuleType_operatorNotEquals(HandleRef p0, HandleRef p1) { return !EnumValue.Equal(p0, p1); }
  public static IntPtr ModuleType_stringValue(HandleRef p0) { return EnumValue.NameOf(p0); }
  public static IntPtr ModuleType_SYSINFO() { return EnumValue.Named(typeof(ModuleType.ModuleType_ENUM), "SYSINFO_VAL"); }
  public static IntPtr ModuleType_toString(HandleRef p0) { return EnumValue.NameOf(p0); }
  public static IntPtr ModuleTypeUpcast(IntPtr p0) { return p0; }
  public static IntPtr ModuleUpcast(IntPtr p0) { return p0; }
  public static uint MultiPassTestRun_estimatedTimeLeftForPass(HandleRef p0, uint p1) { return 0; }
  public static IntPtr MultiPassTestRun_eventAtForPass(HandleRef p0, uint p1, uint p2) { return IntPtr.Zero; }
  public static uint MultiPassTestRun_eventCountForPass(HandleRef p0, uint p1) { return 0; }
  public static uint MultiPassTestRun_getElapsedTime(HandleRef p0) { return 0; }
  public static bool MultiPassTestRun_hasEventForPass(HandleRef p0, uint p1) { return false; }
  public static IntPtr MultiPassTestRun_removeNextEventForPass(HandleRef p0, uint p1) { return IntPtr.Zero; }
  public static IntPtr MultiPassTestRun_testResultType(HandleRef p0, uint p1) { return IntPtr.Zero; }
  public static uint MultiPassTestRun_testResultTypeCount(HandleRef p0) { return 0; }
  public static uint MultiPassTestRun_testResultTypeOccurrences(HandleRef p0, uint p1) { return 0; }
  public static IntPtr MultiPassTestRun_toString__SWIG_0(HandleRef p0, uint p1, bool p2) { return S(""); }
  public static IntPtr MultiPassTestRun_toString__SWIG_1(HandleRef p0, uint p1) { return S(""); }
  public static IntPtr new_Alert__SWIG_0(HandleRef p0) { return New("Alert"); }
  public static IntPtr new_AlertList__SWIG_0() { return New("AlertList"); }
  public static IntPtr new_AlertList__SWIG_1(HandleRef p0) { return New("AlertList"); }
  public static IntPtr new_AlertLog(HandleRef p0) { return New("AlertLog"); }
  public static IntPtr new_AlertLogList(HandleRef p0) { return New("AlertLogList"); }
  public static IntPtr new_AlertNode(HandleRef p0) { return New("AlertNode"); }
  public static IntPtr new_AlertType__SWIG_0(int p0) { return EnumValue.Of(typeof(AlertType.AlertType_ENUM), p0); }
  public static IntPtr new_AlertType__SWIG_1(HandleRef p0) { return EnumValue.Copy(p0); }
  public static IntPtr new_ApplicationRunLog(HandleRef p0) { return New("ApplicationRunLog"); }
  public static IntPtr new_ApplicationRunType__SWIG_0(int p0) { return EnumValue.Of(typeof(ApplicationRunType.ApplicationRunType_ENUM), p0); }
  public static IntPtr new_ApplicationRunType__SWIG_1(HandleRef p0) { return EnumValue.Copy(p0); }
  public static IntPtr new_BenchmarkToRun__SWIG_0() { return New("BenchmarkToRun"); }
  public static IntPtr new_BenchmarkToRun__SWIG_1(HandleRef p0, HandleRef p1, bool p2) { return New("BenchmarkToRun"); }
  public static IntPtr new_BenchmarkToRun__SWIG_2(HandleRef p0) { return New("BenchmarkToRun"); }
  public static IntPtr new_DataType__SWIG_0(int p0) { return EnumValue.Of(typeof(DataType.DataType_ENUM), p0); }
  public static IntPtr new_DataType__SWIG_1(HandleRef p0) { return EnumValue.Copy(p0); }
  public static IntPtr new_Device__SWIG_0() { return New("Device"); }
  public static IntPtr new_DeviceAdded__SWIG_0() { return New("DeviceAdded"); }
  public static IntPtr new_DeviceAdded__SWIG_1(HandleRef p0) { return New("DeviceAdded"); }
  public static IntPtr new_DeviceCapability__SWIG_0(int p0) { return EnumValue.Of(typeof(DeviceCapability.DeviceCapability_ENUM), p0); }
  public static IntPtr new_DeviceCapability__SWIG_2(HandleRef p0) { return New("DeviceCapability"); }
  public static IntPtr new_DeviceChanged__SWIG_0() { return New("DeviceChanged"); }
  public static IntPtr new_DeviceChanged__SWIG_1(HandleRef p0) { return New("DeviceChanged"); }
  public static IntPtr new_DeviceMatch__SWIG_0() { return New("DeviceMatch"); }
  public static IntPtr new_DeviceMatch__SWIG_1(HandleRef p0) { return New("DeviceMatch"); }
  public static IntPtr new_DeviceMoved__SWIG_0() { return New("DeviceMoved"); }
  public static IntPtr new_DeviceMoved__SWIG_1(HandleRef p0) { return New("DeviceMoved"); }
  public static IntPtr new_DeviceObserver__SWIG_0() { return NativeHeap.Ptr(new DirectorObject("DeviceObserver")); }
  public static IntPtr new_DeviceObserver__SWIG_1(HandleRef p0) { return NativeHeap.Ptr(new DirectorObject("DeviceObserver")); }
  public static IntPtr new_DeviceProperty(HandleRef p0) { return New("DeviceProperty"); }
  public static IntPtr new_DeviceRemoved__SWIG_0() { return New("DeviceRemoved"); }
  public static IntPtr new_DeviceRemoved__SWIG_1(HandleRef p0) { return New("DeviceRemoved"); }
  public static IntPtr new_DeviceState__SWIG_0(int p0) { return EnumValue.Of(typeof(DeviceState.DeviceState_ENUM), p0); }
  public static IntPtr new_DeviceState__SWIG_1(HandleRef p0) { return EnumValue.Copy(p0); }
  public static IntPtr new_DeviceToTest__SWIG_0() { return New("DeviceToTest"); }
  public static IntPtr new_DeviceToTest__SWIG_1(HandleRef p0, HandleRef p1) { return New("DeviceToTest"); }
  public static IntPtr new_DeviceToTest__SWIG_2(HandleRef p0) { return New("DeviceToTest"); }
  public static IntPtr new_DiagLog__SWIG_0() { return New("DiagLog"); }
  public static IntPtr new_DiagLog__SWIG_1(HandleRef p0) { return New("DiagLog"); }
  public static IntPtr new_EnumerationObserver__SWIG_0() { return NativeHeap.Ptr(new DirectorObject("EnumerationObserver")); }
  public static IntPtr new_EnumerationObserver__SWIG_1(HandleRef p0) { return NativeHeap.Ptr(new DirectorObject("EnumerationObserver")); }
  public static IntPtr new_EventType__SWIG_0(int p0) { return EnumValue.Of(typeof(EventType.EventType_ENUM), p0); }
  public static IntPtr new_EventType__SWIG_1(HandleRef p0) { return EnumValue.Copy(p0); }
  public static IntPtr new_ExcludeTestMatch__SWIG_0() { return New("ExcludeTestMatch"); }
  public static IntPtr new_ExcludeTestMatch__SWIG_1(HandleRef p0) { return New("ExcludeTestMatch"); }
  public static IntPtr new_GenericDeviceAdded__SWIG_0() { return New("GenericDeviceAdded"); }
  public static IntPtr new_GenericDeviceAdded__SWIG_1(HandleRef p0) { return New("GenericDeviceAdded"); }
  public static IntPtr new_GenericDeviceChanged__SWIG_0() { return New("GenericDeviceChanged"); }
  public static IntPtr new_GenericDeviceChanged__SWIG_1(HandleRef p0) { return New("GenericDeviceChanged"); }
  public static IntPtr new_GenericDeviceRemoved__SWIG_0() { return New("GenericDeviceRemoved"); }
  public static IntPtr new_GenericDeviceRemoved__SWIG_1(HandleRef p0) { return New("GenericDeviceRemoved"); }
  public static IntPtr new_HelpNode__SWIG_0() { return New("HelpNode"); }
  public static IntPtr new_ICategoryHandler__SWIG_0() { return NativeHeap.Ptr(new DirectorObject("ICategoryHandler")); }
  public static IntPtr new_ICategoryHandler__SWIG_1(HandleRef p0) { return NativeHeap.Ptr(new DirectorObject("ICategoryHandler")); }
  public static IntPtr new_IDeviceChange__SWIG_0() { return New("IDeviceChange"); }
  public static IntPtr new_IDeviceChange__SWIG_1(HandleRef p0) { return New("IDeviceChange"); }
  public static IntPtr new_IDeviceChanged__SWIG_0() { return New("IDeviceChanged"); }
  public static IntPtr new_IDeviceChanged__SWIG_1(HandleRef p0) { return New("IDeviceChanged"); }
  public static IntPtr new_InvalidCellException__SWIG_0(HandleRef p0, ushort p1, ushort p2) { return New("InvalidCellException"); }
  public static IntPtr new_InvalidCellException__SWIG_1(HandleRef p0, uint p1) { return New("InvalidCellException"); }
  public static IntPtr new_InvalidCellException__SWIG_2(HandleRef p0) { return New("InvalidCellException"); }
  public static IntPtr new_IProfilingChangeVisitor__SWIG_0() { return NativeHeap.Ptr(new DirectorObject("IProfilingChangeVisitor")); }
  public static IntPtr new_IProfilingChangeVisitor__SWIG_1(HandleRef p0) { return NativeHeap.Ptr(new DirectorObject("IProfilingChangeVisitor")); }
  public static IntPtr new_IPropertyChange__SWIG_0() { return New("IPropertyChange"); }
  public static IntPtr new_IPropertyChange__SWIG_1(HandleRef p0) { return New("IPropertyChange"); }
  public static IntPtr new_ISystemInformationChange__SWIG_0() { return New("ISystemInformationChange"); }
  public static IntPtr new_ISystemInformationChange__SWIG_1(HandleRef p0) { return New("ISystemInformationChange"); }
  public static IntPtr new_MessageBox2Observer__SWIG_0() { return NativeHeap.Ptr(new DirectorObject("MessageBox2Observer")); }
  public static IntPtr new_MessageBox2Observer__SWIG_1(HandleRef p0) { return NativeHeap.Ptr(new DirectorObject("MessageBox2Observer")); }
  public static IntPtr new_MessageBox2Request__SWIG_0(HandleRef p0) { return New("MessageBox2Request"); }
  public static IntPtr new_Module__SWIG_0() { return New("Module"); }
  public static IntPtr new_Module__SWIG_1(HandleRef p0) { return New("Module"); }
  public static IntPtr new_ModuleType__SWIG_0(int p0) { return EnumValue.Of(typeof(ModuleType.ModuleType_ENUM), p0); }
  public static IntPtr new_ModuleType__SWIG_1(HandleRef p0) { return EnumValue.Copy(p0); }
  public static IntPtr new_MultiPassTestRun(HandleRef p0, uint p1, uint p2) { return New("MultiPassTestRun"); }
  public static IntPtr new_OperationNotAllowedException__SWIG_0(string p0) { return New("OperationNotAllowedException"); }
  public static IntPtr new_OperationNotAllowedException__SWIG_1(HandleRef p0) { return New("OperationNotAllowedException"); }
  public static IntPtr new_ParameterSource__SWIG_0(int p0) { return EnumValue.Of(typeof(ParameterSource.ParameterSource_ENUM), p0); }
  public static IntPtr new_ParameterSource__SWIG_1(HandleRef p0) { return EnumValue.Copy(p0); }
  public static IntPtr new_PropertyCategory__SWIG_0(string p0) { return EnumValue.ByName(typeof(PropertyCategory.PropertyCategory_ENUM), p0, true); }
  public static IntPtr new_PropertyCategory__SWIG_1(HandleRef p0) { return EnumValue.Copy(p0); }
  public static IntPtr new_PropertyCategory__SWIG_2(HandleRef p0) { return New("PropertyCategory"); }
  public static IntPtr new_PropertyCategory__SWIG_3(int p0) { return EnumValue.Of(typeof(PropertyCategory.PropertyCategory_ENUM), p0); }
  public static IntPtr new_PropertyChange__SWIG_1(HandleRef p0) { return New("PropertyChange"); }
  public static IntPtr new_PropertyChanged__SWIG_0() { return New("PropertyChanged"); }
  public static IntPtr new_PropertyChanged__SWIG_1(HandleRef p0) { return New("PropertyChanged"); }
  public static IntPtr new_PropertyChangeLog__SWIG_1(HandleRef p0) { return New("PropertyChangeLog"); }
  public static IntPtr new_PropertyNode(HandleRef p0) { return New("PropertyNode"); }
  public static IntPtr new_PropertyObserver__SWIG_0() { return NativeHeap.Ptr(new DirectorObject("PropertyObserver")); }
  public static IntPtr new_PropertyObserver__SWIG_1(HandleRef p0) { return NativeHeap.Ptr(new DirectorObject("PropertyObserver")); }
  public static IntPtr new_ScriptElementDispatch__SWIG_0() { return New("ScriptElementDispatch"); }
  public static IntPtr new_ScriptElementDispatch__SWIG_1(HandleRef p0) { return New("ScriptElementDispatch"); }
  public static IntPtr new_ScriptObserver__SWIG_0() { return NativeHeap.Ptr(new DirectorObject("ScriptObserver")); }
  public static IntPtr new_ScriptObserver__SWIG_1(HandleRef p0) { return NativeHeap.Ptr(new DirectorObject("ScriptObserver")); }
  public static IntPtr new_SnapshotList__SWIG_1(HandleRef p0) { return New("SnapshotList"); }
  public static IntPtr new_Test__SWIG_0() { return New("Test"); }
  public static IntPtr new_Test__SWIG_1(HandleRef p0) { return New("Test"); }
  public static IntPtr new_TestMatch__SWIG_0() { return New("TestMatch"); }
  public static IntPtr new_TestMatch__SWIG_1(HandleRef p0) { return New("TestMatch"); }
  public static IntPtr new_TestMatchParameter__SWIG_0(string p0, string p1, bool p2) { return New("TestMatchParameter"); }
  public static IntPtr new_TestMatchParameter__SWIG_1(string p0, string p1) { return New("TestMatchParameter"); }
  public static IntPtr new_TestMatchParameter__SWIG_2(HandleRef p0) { return New("TestMatchParameter"); }
  public static IntPtr new_TestParameter(HandleRef p0) { return New("TestParameter"); }
  public static IntPtr new_TestParameterNotPresent__SWIG_0(string p0, string p1) { return New("TestParameterNotPresent"); }
  public static IntPtr new_TestParameterNotPresent__SWIG_1(HandleRef p0) { return New("TestParameterNotPresent"); }
  public static IntPtr new_TestResult__SWIG_0(int p0) { return EnumValue.Of(typeof(TestResult.TestResult_ENUM), p0); }
  public static IntPtr new_TestResult__SWIG_1(HandleRef p0) { return EnumValue.Copy(p0); }
  public static IntPtr new_TestRunObserver__SWIG_0() { return NativeHeap.Ptr(new DirectorObject("TestRunObserver")); }
  public static IntPtr new_TestRunObserver__SWIG_1(HandleRef p0) { return NativeHeap.Ptr(new DirectorObject("TestRunObserver")); }
  public static IntPtr new_TestRunResultLogList(HandleRef p0) { return New("TestRunResultLogList"); }
  public static IntPtr new_TestSet__SWIG_0(string p0, string p1, string p2, string p3, string p4) { return New("TestSet"); }
  public static IntPtr new_TestSet__SWIG_1(string p0, string p1, string p2, string p3) { return New("TestSet"); }
  public static IntPtr new_TestSet__SWIG_2(string p0, string p1, string p2) { return New("TestSet"); }
  public static IntPtr new_TestSet__SWIG_3(string p0, string p1) { return New("TestSet"); }
  public static IntPtr new_TestSet__SWIG_4(string p0) { return New("TestSet"); }
  public static IntPtr new_TestSet__SWIG_5() { return New("TestSet"); }
  public static IntPtr new_TestSet__SWIG_6(HandleRef p0) { return New("TestSet"); }
  public static IntPtr nextTestRun() { return IntPtr.Zero; }
  public static uint numOfAllowedLanguages() { return 0; }
  public static IntPtr optimalLanguage() { return S(""); }
  public static IntPtr ParameterSource_CLIENT() { return EnumValue.Named(typeof(ParameterSource.ParameterSource_ENUM), "CLIENT_VAL"); }
  public static uint ParameterSource_constantCount() { return EnumValue.Count(typeof(ParameterSource.ParameterSource_ENUM)); }
  public static int ParameterSource_enumValue(HandleRef p0) { return EnumValue.ValueOf(p0); }
  public static IntPtr ParameterSource_getConstantByIndex(uint p0) { return EnumValue.Of(typeof(ParameterSource.ParameterSource_ENUM), (int)p0); }
  public static IntPtr ParameterSource_getConstantByString__SWIG_0(string p0, bool p1) { return EnumValue.ByName(typeof(ParameterSource.ParameterSource_ENUM), p0, p1); }
  public static IntPtr ParameterSource_getConstantByString__SWIG_1(string p0) { return EnumValue.ByName(typeof(ParameterSource.ParameterSource_ENUM), p0, true); }
  public static IntPtr ParameterSource_NOTSET() { return EnumValue.Named(typeof(ParameterSource.ParameterSource_ENUM), "NOTSET_VAL"); }
  public static bool ParameterSource_operatorEquals(HandleRef p0, HandleRef p1) { return EnumValue.Equal(p0, p1); }
  public static bool ParameterSource_operatorNotEquals(HandleRef p0, HandleRef p1) { return !EnumValue.Equal(p0, p1); }
  public static IntPtr ParameterSource_SETTINGSFILE() { return EnumValue.Named(typeof(ParameterSource.ParameterSource_ENUM), "SETTINGSFILE_VAL"); }
  public static IntPtr ParameterSource_stringValue(HandleRef p0) { return EnumValue.NameOf(p0); }
  public static IntPtr ParameterSource_toString(HandleRef p0) { return EnumValue.NameOf(p0); }
  public static IntPtr ParameterSourceUpcast(IntPtr p0) { return p0; }
  public static IntPtr PropertyCategory_ALL() { return EnumValue.Named(typeof(PropertyCategory.PropertyCategory_ENUM), "ALL_VAL"); }
  public static IntPtr PropertyCategory_ArchitectureVersion() { return EnumValue.Named(typeof(PropertyCategory.PropertyCategory_ENUM), "ArchitectureVersion_VAL"); }
  public static IntPtr PropertyCategory_ChildBusId() { return EnumValue.Named(typeof(PropertyCategory.PropertyCategory_ENUM), "ChildBusId_VAL"); }
  public static IntPtr PropertyCategory_CompositeKey() { return EnumValue.Named(typeof(PropertyCategory.PropertyCategory_ENUM), "CompositeKey_VAL"); }
  public static uint PropertyCategory_constantCount() { return EnumValue.Count(typeof(PropertyCategory.PropertyCategory_ENUM)); }
  public static IntPtr PropertyCategory_ErrorDevId() { return EnumValue.Named(typeof(PropertyCategory.PropertyCategory_ENUM), "ErrorDevId_VAL"); }
  public static IntPtr PropertyCategory_FRU() { return EnumValue.Named(typeof(PropertyCategory.PropertyCategory_ENUM), "FRU_VAL"); }
  public static IntPtr PropertyCategory_getConstantByIndex(uint p0) { return EnumValue.Of(typeof(PropertyCategory.PropertyCategory_ENUM), (int)p0); }
  public static IntPtr PropertyCategory_getConstantByString__SWIG_0(string p0, bool p1) { return EnumValue.ByName(typeof(PropertyCategory.PropertyCategory_ENUM), p0, p1); }
  public static IntPtr PropertyCategory_getConstantByString__SWIG_1(string p0) { return EnumValue.ByName(typeof(PropertyCategory.PropertyCategory_ENUM), p0, true); }
  public static IntPtr PropertyCategory_Group() { return EnumValue.Named(typeof(PropertyCategory.PropertyCategory_ENUM), "Group_VAL"); }
  public static IntPtr PropertyCategory_ID() { return EnumValue.Named(typeof(PropertyCategory.PropertyCategory_ENUM), "ID_VAL"); }
  public static IntPtr PropertyCategory_imp(HandleRef p0) { return IntPtr.Zero; }
  public static IntPtr PropertyCategory_Internal() { return EnumValue.Named(typeof(PropertyCategory.PropertyCategory_ENUM), "Internal_VAL"); }
  public static IntPtr PropertyCategory_INVALID() { return EnumValue.Named(typeof(PropertyCategory.PropertyCategory_ENUM), "INVALID_VAL"); }
  public static IntPtr PropertyCategory_Inventory() { return EnumValue.Named(typeof(PropertyCategory.PropertyCategory_ENUM), "Inventory_VAL"); }
  public static IntPtr PropertyCategory_Key() { return EnumValue.Named(typeof(PropertyCategory.PropertyCategory_ENUM), "Key_VAL"); }
  public static IntPtr PropertyCategory_LinkInFromDevice() { return EnumValue.Named(typeof(PropertyCategory.PropertyCategory_ENUM), "LinkInFromDevice_VAL"); }
  public static IntPtr PropertyCategory_operatorAssign(HandleRef p0, HandleRef p1) { return IntPtr.Zero; }
  public static bool PropertyCategory_operatorEquals(HandleRef p0, HandleRef p1) { return EnumValue.Equal(p0, p1); }
  public static bool PropertyCategory_operatorNotEquals(HandleRef p0, HandleRef p1) { return !EnumValue.Equal(p0, p1); }
  public static IntPtr PropertyCategory_operatorOr(HandleRef p0, HandleRef p1) { return IntPtr.Zero; }
  public static IntPtr PropertyCategory_operatorOrEquals(HandleRef p0, HandleRef p1) { return IntPtr.Zero; }
  public static IntPtr PropertyCategory_ParentKey() { return EnumValue.Named(typeof(PropertyCategory.PropertyCategory_ENUM), "ParentKey_VAL"); }
  public static IntPtr PropertyCategory_PerformanceMeasurement() { return EnumValue.Named(typeof(PropertyCategory.PropertyCategory_ENUM), "PerformanceMeasurement_VAL"); }
  public static IntPtr PropertyCategory_Profile() { return EnumValue.Named(typeof(PropertyCategory.PropertyCategory_ENUM), "Profile_VAL"); }
  public static IntPtr PropertyCategory_RequiredForEnumeration() { return EnumValue.Named(typeof(PropertyCategory.PropertyCategory_ENUM), "RequiredForEnumeration_VAL"); }
  public static IntPtr PropertyCategory_RequiredForTests() { return EnumValue.Named(typeof(PropertyCategory.PropertyCategory_ENUM), "RequiredForTests_VAL"); }
  public static IntPtr PropertyCategory_SecurityInfo() { return EnumValue.Named(typeof(PropertyCategory.PropertyCategory_ENUM), "SecurityInfo_VAL"); }
  public static IntPtr PropertyCategory_Summary() { return EnumValue.Named(typeof(PropertyCategory.PropertyCategory_ENUM), "Summary_VAL"); }
  public static IntPtr PropertyCategory_SysInfo() { return EnumValue.Named(typeof(PropertyCategory.PropertyCategory_ENUM), "SysInfo_VAL"); }
  public static IntPtr PropertyCategory_Tier1() { return EnumValue.Named(typeof(PropertyCategory.PropertyCategory_ENUM), "Tier1_VAL"); }
  public static IntPtr PropertyCategory_Tier2() { return EnumValue.Named(typeof(PropertyCategory.PropertyCategory_ENUM), "Tier2_VAL"); }
  public static IntPtr PropertyCategory_Tier3() { return EnumValue.Named(typeof(PropertyCategory.PropertyCategory_ENUM), "Tier3_VAL"); }
  public static IntPtr PropertyCategory_toString(HandleRef p0) { return EnumValue.NameOf(p0); }
  public static IntPtr PropertyCategory_Volatile() { return EnumValue.Named(typeof(PropertyCategory.PropertyCategory_ENUM), "Volatile_VAL"); }
  public static IntPtr PropertyCategoryUpcast(IntPtr p0) { return p0; }
  public static IntPtr PropertyChanged_newProperty(HandleRef p0) { return IntPtr.Zero; }
  public static IntPtr PropertyChanged_oldProperty(HandleRef p0) { return IntPtr.Zero; }
  public static IntPtr PropertyChangedUpcast(IntPtr p0) { return p0; }
  public static ulong PropertyChangeLog_testRunModificationId(HandleRef p0) { return 0; }
  public static IntPtr PropertyNode_description(HandleRef p0) { return S(""); }
  public static bool PropertyNode_dispatchToHandler(HandleRef p0, HandleRef p1) { return false; }
  public static IntPtr PropertyNode_name(HandleRef p0) { return S(""); }
  public static IntPtr PropertyNode_property(HandleRef p0) { return IntPtr.Zero; }
  public static int PropertyNode_type(HandleRef p0) { return 0; }
  public static IntPtr PropertyNodeUpcast(IntPtr p0) { return p0; }
  public static void PropertyObserver_director_connect(HandleRef p0, PropertyObserver.SwigDelegatePropertyObserver_0 p1, PropertyObserver.SwigDelegatePropertyObserver_1 p2, PropertyObserver.SwigDelegatePropertyObserver_2 p3, PropertyObserver.SwigDelegatePropertyObserver_3 p4) { DirectorObject.Connect(p0, p1, p2, p3, p4); }
  public static void PropertyObserver_handleNewProperty(HandleRef p0, HandleRef p1, HandleRef p2) { }
  public static void PropertyObserver_handleNewPropertySwigExplicitPropertyObserver(HandleRef p0, HandleRef p1, HandleRef p2) { }
  public static void PropertyObserver_handlePropertyAboutToBeChanged(HandleRef p0, HandleRef p1, HandleRef p2, HandleRef p3) { }
  public static void PropertyObserver_handlePropertyAboutToBeChangedSwigExplicitPropertyObserver(HandleRef p0, HandleRef p1, HandleRef p2, HandleRef p3) { }
  public static void PropertyObserver_handlePropertyAboutToBeRemoved(HandleRef p0, HandleRef p1, HandleRef p2) { }
  public static void PropertyObserver_handlePropertyAboutToBeRemovedSwigExplicitPropertyObserver(HandleRef p0, HandleRef p1, HandleRef p2) { }
  public static void PropertyObserver_handlePropertyChanged(HandleRef p0, HandleRef p1, HandleRef p2) { }
  public static void PropertyObserver_handlePropertyChangedSwigExplicitPropertyObserver(HandleRef p0, HandleRef p1, HandleRef p2) { }
  public static void registerAuthenticationObserver(HandleRef p0) { }
  public static void removeDiagLogAppender__SWIG_0(HandleRef p0) { }
  public static void removeDiagLogAppender__SWIG_1(HandleRef p0) { }
  public static void Script_aborted(HandleRef p0) { }
  public static void Script_checkResultConditions(HandleRef p0, HandleRef p1) { }
  public static IntPtr Script_getDevicesUsed(HandleRef p0) { return IntPtr.Zero; }
  public static IntPtr Script_getTestsUsed(HandleRef p0) { return IntPtr.Zero; }
  public static bool Script_handleClear(HandleRef p0) { return false; }
  public static bool Script_isParallelOrMinTimePerTest(HandleRef p0) { return false; }
  public static void Script_loadFromScript(HandleRef p0, HandleRef p1) { }
  public static void Script_maxTimeReachs(HandleRef p0) { }
  public static uint Script_NOT_SET_VALUE() { return 0; }
  public static bool Script_promptingEnabled(HandleRef p0) { return false; }
  public static void Script_saveToString(HandleRef p0, HandleRef p1) { }
  public static void Script_sendMissingItemMessages(HandleRef p0) { }
  public static void Script_setPrompting(HandleRef p0, HandleRef p1) { }
  public static void Script_setStateManager(HandleRef p0, HandleRef p1) { }
  public static int ScriptElement_classId(HandleRef p0) { return 0; }
  public static IntPtr ScriptElement_createXmlNode(HandleRef p0) { return IntPtr.Zero; }
  public static IntPtr ScriptElement_enumerateSystemObjects(HandleRef p0) { return IntPtr.Zero; }
  public static IntPtr ScriptElement_getItemHasNoAssociationsMessage(HandleRef p0, string p1) { return S(""); }
  public static IntPtr ScriptElement_getItemNotAssociatedMessage(HandleRef p0, string p1) { return S(""); }
  public static IntPtr ScriptElement_getItemNotEnumeratedMessage(HandleRef p0, string p1) { return S(""); }
  public static bool ScriptElement_operatorEquals(HandleRef p0, HandleRef p1) { return false; }
  public static IntPtr ScriptElement_toShortString(HandleRef p0) { return S(""); }
  public static IntPtr ScriptElement_toString(HandleRef p0) { return S(""); }
  public static void ScriptElement_viewAssociationWith(HandleRef p0, HandleRef p1, HandleRef p2) { }
  public static bool ScriptElementDispatch_canContain(HandleRef p0, HandleRef p1) { return false; }
  public static IntPtr ScriptletCategory_ALL() { return EnumValue.Named(typeof(ScriptletCategory.ScriptletCategory_ENUM), "ALL_VAL"); }
  public static uint ScriptletCategory_constantCount() { return EnumValue.Count(typeof(ScriptletCategory.ScriptletCategory_ENUM)); }
  public static int ScriptletCategory_enumValue(HandleRef p0) { return EnumValue.ValueOf(p0); }
  public static IntPtr ScriptletCategory_getConstantByIndex(uint p0) { return EnumValue.Of(typeof(ScriptletCategory.ScriptletCategory_ENUM), (int)p0); }
  public static IntPtr ScriptletCategory_getConstantByString(string p0) { return EnumValue.ByName(typeof(ScriptletCategory.ScriptletCategory_ENUM), p0, true); }
  public static IntPtr ScriptletCategory_HEALTH() { return EnumValue.Named(typeof(ScriptletCategory.ScriptletCategory_ENUM), "HEALTH_VAL"); }
  public static IntPtr ScriptletCategory_SECURITY() { return EnumValue.Named(typeof(ScriptletCategory.ScriptletCategory_ENUM), "SECURITY_VAL"); }
  public static IntPtr ScriptletCategory_toString(HandleRef p0) { return EnumValue.NameOf(p0); }
  public static IntPtr ScriptletStatus_ALL() { return EnumValue.Named(typeof(ScriptletStatus.ScriptletStatus_ENUM), "ALL_VAL"); }
  public static IntPtr ScriptletStatus_ATTENTION() { return EnumValue.Named(typeof(ScriptletStatus.ScriptletStatus_ENUM), "ATTENTION_VAL"); }
  public static uint ScriptletStatus_constantCount() { return EnumValue.Count(typeof(ScriptletStatus.ScriptletStatus_ENUM)); }
  public static int ScriptletStatus_enumValue(HandleRef p0) { return EnumValue.ValueOf(p0); }
  public static IntPtr ScriptletStatus_FAIL() { return EnumValue.Named(typeof(ScriptletStatus.ScriptletStatus_ENUM), "FAIL_VAL"); }
  public static IntPtr ScriptletStatus_getConstantByIndex(uint p0) { return EnumValue.Of(typeof(ScriptletStatus.ScriptletStatus_ENUM), (int)p0); }
  public static IntPtr ScriptletStatus_getConstantByString(string p0) { return EnumValue.ByName(typeof(ScriptletStatus.ScriptletStatus_ENUM), p0, true); }
  public static IntPtr ScriptletStatus_PASS() { return EnumValue.Named(typeof(ScriptletStatus.ScriptletStatus_ENUM), "PASS_VAL"); }
  public static IntPtr ScriptletStatus_toString(HandleRef p0) { return EnumValue.NameOf(p0); }
  public static void ScriptObserver_director_connect(HandleRef p0, ScriptObserver.SwigDelegateScriptObserver_0 p1, ScriptObserver.SwigDelegateScriptObserver_1 p2, ScriptObserver.SwigDelegateScriptObserver_2 p3, ScriptObserver.SwigDelegateScriptObserver_3 p4, ScriptObserver.SwigDelegateScriptObserver_4 p5, ScriptObserver.SwigDelegateScriptObserver_5 p6, ScriptObserver.SwigDelegateScriptObserver_6 p7, ScriptObserver.SwigDelegateScriptObserver_7 p8, ScriptObserver.SwigDelegateScriptObserver_8 p9, ScriptObserver.SwigDelegateScriptObserver_9 p10, ScriptObserver.SwigDelegateScriptObserver_10 p11, ScriptObserver.SwigDelegateScriptObserver_11 p12, ScriptObserver.SwigDelegateScriptObserver_12 p13) { DirectorObject.Connect(p0, p1, p2, p3, p4, p5, p6, p7, p8, p9, p10, p11, p12, p13); }
  public static void ScriptObserver_handleEngineShutDown(HandleRef p0, HandleRef p1) { }
  public static void ScriptObserver_handleEngineShutDownSwigExplicitScriptObserver(HandleRef p0, HandleRef p1) { }
  public static void ScriptObserver_handleMissingItemForTestRun(HandleRef p0, HandleRef p1, string p2) { }
  public static void ScriptObserver_handleMissingItemForTestRunSwigExplicitScriptObserver(HandleRef p0, HandleRef p1, string p2) { }
  public static void ScriptObserver_handlePassFinished(HandleRef p0, HandleRef p1) { }
  public static void ScriptObserver_handlePassFinishedSwigExplicitScriptObserver(HandleRef p0, HandleRef p1) { }
  public static void ScriptObserver_handlePassStart(HandleRef p0, HandleRef p1) { }
  public static void ScriptObserver_handlePassStartSwigExplicitScriptObserver(HandleRef p0, HandleRef p1) { }
  public static void ScriptObserver_handleScriptAborted(HandleRef p0, HandleRef p1) { }
  public static void ScriptObserver_handleScriptAbortedSwigExplicitScriptObserver(HandleRef p0, HandleRef p1) { }
  public static void ScriptObserver_handleScriptAborting(HandleRef p0, HandleRef p1) { }
  public static void ScriptObserver_handleScriptAbortingSwigExplicitScriptObserver(HandleRef p0, HandleRef p1) { }
  public static void ScriptObserver_handleScriptCompleted(HandleRef p0, HandleRef p1) { }
  public static void ScriptObserver_handleScriptCompletedSwigExplicitScriptObserver(HandleRef p0, HandleRef p1) { }
  public static void ScriptObserver_handleScriptEvent(HandleRef p0, HandleRef p1) { }
  public static void ScriptObserver_handleScriptEventSwigExplicitScriptObserver(HandleRef p0, HandleRef p1) { }
  public static void ScriptObserver_handleScriptFinalSummary(HandleRef p0, HandleRef p1) { }
  public static void ScriptObserver_handleScriptFinalSummarySwigExplicitScriptObserver(HandleRef p0, HandleRef p1) { }
  public static void ScriptObserver_handleScriptFinished(HandleRef p0, HandleRef p1) { }
  public static void ScriptObserver_handleScriptFinishedSwigExplicitScriptObserver(HandleRef p0, HandleRef p1) { }
  public static void ScriptObserver_handleScriptMaxTimeExceeded(HandleRef p0, HandleRef p1) { }
  public static void ScriptObserver_handleScriptMaxTimeExceededSwigExplicitScriptObserver(HandleRef p0, HandleRef p1) { }
  public static void ScriptObserver_handleScriptStart(HandleRef p0, HandleRef p1) { }
  public static void ScriptObserver_handleScriptStartSwigExplicitScriptObserver(HandleRef p0, HandleRef p1) { }
  public static void ScriptObserver_handleTestProgressMessage(HandleRef p0, HandleRef p1) { }
  public static void ScriptObserver_handleTestProgressMessageSwigExplicitScriptObserver(HandleRef p0, HandleRef p1) { }
  public static bool ScriptSystemObject_canAssociateWith(HandleRef p0, HandleRef p1) { return false; }
  public static bool ScriptSystemObject_canAssociateWithDefault(HandleRef p0, HandleRef p1) { return false; }
  public static int ScriptSystemObject_classId(HandleRef p0) { return 0; }
  public static IntPtr ScriptSystemObject_getAsapiObject(HandleRef p0) { return IntPtr.Zero; }
  public static IntPtr ScriptSystemObject_getAssociationWith(HandleRef p0, HandleRef p1) { return IntPtr.Zero; }
  public static IntPtr ScriptSystemObject_getAssociationWithDefault(HandleRef p0, HandleRef p1) { return IntPtr.Zero; }
  public static IntPtr ScriptSystemObject_getDefaultAssociations(HandleRef p0) { return IntPtr.Zero; }
  public static IntPtr ScriptSystemObject_guid(HandleRef p0) { return S(""); }
  public static bool ScriptSystemObject_hasDefaultAssociations(HandleRef p0) { return false; }
  public static IntPtr ScriptSystemObject_sourceScriptElement(HandleRef p0) { return IntPtr.Zero; }
  public static IntPtr ScriptTestSetting_createXmlNode(HandleRef p0) { return IntPtr.Zero; }
  public static bool ScriptTestSetting_isSet(HandleRef p0) { return false; }
  public static IntPtr ScriptTestSetting_key(HandleRef p0) { return S(""); }
  public static bool ScriptTestSetting_operatorEquals(HandleRef p0, HandleRef p1) { return false; }
  public static IntPtr ScriptTestSetting_toShortString(HandleRef p0) { return S(""); }
  public static IntPtr ScriptTestSetting_toString(HandleRef p0) { return S(""); }
  public static IntPtr ScriptTestSetting_value(HandleRef p0) { return S(""); }
  public static void setInternetAccessAllowed(bool p0) { }
  public static void setSeparateProcess(bool p0) { }
  public static void setServer(string p0, ushort p1) { }
  public static void setUserDefaultLang(HandleRef p0) { }
  public static bool stopEngine__SWIG_0(string p0) { return false; }
  public static bool stopEngine__SWIG_1() { return false; }
  public static void stopTestRuns(HandleRef p0) { }
  public static bool Test_createsOwnGUI(HandleRef p0) { return false; }
  public static IntPtr Test_customerErrorCode(HandleRef p0) { return S(""); }
  public static IntPtr Test_disabledOperatingSystems(HandleRef p0) { return IntPtr.Zero; }
  public static IntPtr Test_firstParameter(HandleRef p0) { return IntPtr.Zero; }
  public static IntPtr Test_getImp(HandleRef p0) { return IntPtr.Zero; }
  public static IntPtr Test_nextParameter(HandleRef p0) { return IntPtr.Zero; }
  public static IntPtr Test_parameter(HandleRef p0, string p1) { return IntPtr.Zero; }
  public static bool Test_supportsParallelTesting(HandleRef p0) { return false; }
  public static IntPtr Test_toString__SWIG_0(HandleRef p0, uint p1, bool p2) { return S(""); }
  public static IntPtr Test_toString__SWIG_1(HandleRef p0, uint p1) { return S(""); }
  public static IntPtr TestMatch_capabilities(HandleRef p0) { return S(""); }
  public static int TestMatch_classId(HandleRef p0) { return 0; }
  public static IntPtr TestMatch_createFromXmlNode(HandleRef p0) { return IntPtr.Zero; }
  public static IntPtr TestMatch_createXmlNode(HandleRef p0) { return IntPtr.Zero; }
  public static IntPtr TestMatch_enumerateSystemObjects(HandleRef p0) { return IntPtr.Zero; }
  public static IntPtr TestMatch_getItemHasNoAssociationsMessage(HandleRef p0, string p1) { return S(""); }
  public static IntPtr TestMatch_getItemNotAssociatedMessage(HandleRef p0, string p1) { return S(""); }
  public static IntPtr TestMatch_getItemNotEnumeratedMessage(HandleRef p0, string p1) { return S(""); }
  public static IntPtr TestMatch_isDestructive(HandleRef p0) { return S(""); }
  public static IntPtr TestMatch_isEnabled(HandleRef p0) { return S(""); }
  public static IntPtr TestMatch_isInteractive(HandleRef p0) { return S(""); }
  public static bool TestMatch_isRequired(HandleRef p0) { return false; }
  public static IntPtr TestMatch_key(HandleRef p0) { return S(""); }
  public static IntPtr TestMatch_maxTimePerTest(HandleRef p0) { return S(""); }
  public static IntPtr TestMatch_minTimePerTest(HandleRef p0) { return S(""); }
  public static IntPtr TestMatch_module(HandleRef p0) { return S(""); }
  public static bool TestMatch_operatorEquals(HandleRef p0, HandleRef p1) { return false; }
  public static void TestMatch_setCapabilities(HandleRef p0, string p1) { }
  public static void TestMatch_setIsDestructive(HandleRef p0, string p1) { }
  public static void TestMatch_setIsEnabled(HandleRef p0, string p1) { }
  public static void TestMatch_setIsInteractive(HandleRef p0, string p1) { }
  public static void TestMatch_setIsRequired(HandleRef p0, string p1) { }
  public static void TestMatch_setKey(HandleRef p0, string p1) { }
  public static void TestMatch_setMaxTimePerTest(HandleRef p0, string p1) { }
  public static void TestMatch_setMinTimePerTest(HandleRef p0, string p1) { }
  public static void TestMatch_setModule(HandleRef p0, string p1) { }
  public static IntPtr TestMatch_toShortString(HandleRef p0) { return S(""); }
  public static IntPtr TestMatch_toString(HandleRef p0) { return S(""); }
  public static void TestMatch_viewAssociationWith(HandleRef p0, HandleRef p1, HandleRef p2) { }
  public static void TestMatch_viewAssociationWithDeviceMatch(HandleRef p0, HandleRef p1, HandleRef p2) { }
  public static IntPtr TestMatchParameter_createFromXmlNode(HandleRef p0) { return IntPtr.Zero; }
  public static IntPtr TestMatchParameter_createXmlNode(HandleRef p0) { return IntPtr.Zero; }
  public static bool TestMatchParameter_isSet(HandleRef p0) { return false; }
  public static IntPtr TestMatchParameter_key(HandleRef p0) { return S(""); }
  public static bool TestMatchParameter_operatorEquals(HandleRef p0, HandleRef p1) { return false; }
  public static IntPtr TestMatchParameter_toShortString(HandleRef p0) { return S(""); }
  public static IntPtr TestMatchParameter_toString(HandleRef p0) { return S(""); }
  public static IntPtr TestMatchParameter_value(HandleRef p0) { return S(""); }
  public static IntPtr TestMatchParameterUpcast(IntPtr p0) { return p0; }
  public static IntPtr TestMatchUpcast(IntPtr p0) { return p0; }
  public static IntPtr TestParameter_key(HandleRef p0) { return S(""); }
  public static IntPtr TestParameter_localizedDescription(HandleRef p0) { return S(""); }
  public static IntPtr TestParameter_localizedName(HandleRef p0) { return S(""); }
  public static uint TestParameter_priority(HandleRef p0) { return 0; }
  public static bool TestParameter_setValue__SWIG_0(HandleRef p0, HandleRef p1, bool p2) { return false; }
  public static bool TestParameter_setValue__SWIG_1(HandleRef p0, HandleRef p1) { return false; }
  public static IntPtr TestParameter_toString__SWIG_0(HandleRef p0, uint p1, bool p2) { return S(""); }
  public static IntPtr TestParameter_toString__SWIG_1(HandleRef p0, uint p1) { return S(""); }
  public static IntPtr TestParameter_toString__SWIG_2(HandleRef p0) { return S(""); }
  public static IntPtr TestParameter_type(HandleRef p0) { return IntPtr.Zero; }
  public static IntPtr TestParameter_value(HandleRef p0) { return IntPtr.Zero; }
  public static IntPtr TestParameter_valueSource(HandleRef p0) { return IntPtr.Zero; }
  public static IntPtr TestParameterUpcast(IntPtr p0) { return p0; }
  public static IntPtr TestResult_AMBIGUOUS_PARTS_FOUND() { return EnumValue.Named(typeof(TestResult.TestResult_ENUM), "AMBIGUOUS_PARTS_FOUND_VAL"); }
  public static IntPtr TestResult_BADPARAMS() { return EnumValue.Named(typeof(TestResult.TestResult_ENUM), "BADPARAMS_VAL"); }
  public static IntPtr TestResult_CANNOTRUN() { return EnumValue.Named(typeof(TestResult.TestResult_ENUM), "CANNOTRUN_VAL"); }
  public static IntPtr TestResult_COMPLETED() { return EnumValue.Named(typeof(TestResult.TestResult_ENUM), "COMPLETED_VAL"); }
  public static uint TestResult_constantCount() { return EnumValue.Count(typeof(TestResult.TestResult_ENUM)); }
  public static IntPtr TestResult_DEVICEABORTED() { return EnumValue.Named(typeof(TestResult.TestResult_ENUM), "DEVICEABORTED_VAL"); }
  public static IntPtr TestResult_DEVICEBUSY() { return EnumValue.Named(typeof(TestResult.TestResult_ENUM), "DEVICEBUSY_VAL"); }
  public static IntPtr TestResult_DEVICEDISABLED() { return EnumValue.Named(typeof(TestResult.TestResult_ENUM), "DEVICEDISABLED_VAL"); }
  public static IntPtr TestResult_DEVICENOTTESTABLE() { return EnumValue.Named(typeof(TestResult.TestResult_ENUM), "DEVICENOTTESTABLE_VAL"); }
  public static IntPtr TestResult_DEVICETESTINGBLOCKED() { return EnumValue.Named(typeof(TestResult.TestResult_ENUM), "DEVICETESTINGBLOCKED_VAL"); }
  public static IntPtr TestResult_DONGLECHECKFAILED() { return EnumValue.Named(typeof(TestResult.TestResult_ENUM), "DONGLECHECKFAILED_VAL"); }
  public static IntPtr TestResult_DUPLICATEGUID() { return EnumValue.Named(typeof(TestResult.TestResult_ENUM), "DUPLICATEGUID_VAL"); }
  public static int TestResult_enumValue(HandleRef p0) { return EnumValue.ValueOf(p0); }
  public static IntPtr TestResult_EXECFAILED() { return EnumValue.Named(typeof(TestResult.TestResult_ENUM), "EXECFAILED_VAL"); }
  public static IntPtr TestResult_EXITEDABNORMALLY() { return EnumValue.Named(typeof(TestResult.TestResult_ENUM), "EXITEDABNORMALLY_VAL"); }
  public static IntPtr TestResult_FAIL() { return EnumValue.Named(typeof(TestResult.TestResult_ENUM), "FAIL_VAL"); }
  public static IntPtr TestResult_getConstantByIndex(uint p0) { return EnumValue.Of(typeof(TestResult.TestResult_ENUM), (int)p0); }
  public static IntPtr TestResult_getConstantByString__SWIG_0(string p0, bool p1) { return EnumValue.ByName(typeof(TestResult.TestResult_ENUM), p0, p1); }
  public static IntPtr TestResult_getConstantByString__SWIG_1(string p0) { return EnumValue.ByName(typeof(TestResult.TestResult_ENUM), p0, true); }
  public static IntPtr TestResult_INCORRECTMEDIA() { return EnumValue.Named(typeof(TestResult.TestResult_ENUM), "INCORRECTMEDIA_VAL"); }
  public static IntPtr TestResult_INDETERMINATE() { return EnumValue.Named(typeof(TestResult.TestResult_ENUM), "INDETERMINATE_VAL"); }
  public static IntPtr TestResult_INSUFFICIENTPRIVILEGE() { return EnumValue.Named(typeof(TestResult.TestResult_ENUM), "INSUFFICIENTPRIVILEGE_VAL"); }
  public static IntPtr TestResult_INTERNALERROR() { return EnumValue.Named(typeof(TestResult.TestResult_ENUM), "INTERNALERROR_VAL"); }
  public static IntPtr TestResult_LICENSEAUTHENTICATIONFAILED() { return EnumValue.Named(typeof(TestResult.TestResult_ENUM), "LICENSEAUTHENTICATIONFAILED_VAL"); }
  public static IntPtr TestResult_LICENSEEXPIRED() { return EnumValue.Named(typeof(TestResult.TestResult_ENUM), "LICENSEEXPIRED_VAL"); }
  public static IntPtr TestResult_LOWSIGNALSTRENGTH() { return EnumValue.Named(typeof(TestResult.TestResult_ENUM), "LOWSIGNALSTRENGTH_VAL"); }
  public static IntPtr TestResult_MAXTIMEEXCEEDED() { return EnumValue.Named(typeof(TestResult.TestResult_ENUM), "MAXTIMEEXCEEDED_VAL"); }
  public static IntPtr TestResult_MISCONFIGURED() { return EnumValue.Named(typeof(TestResult.TestResult_ENUM), "MISCONFIGURED_VAL"); }
  public static IntPtr TestResult_MODULEFAILEDTOSTART() { return EnumValue.Named(typeof(TestResult.TestResult_ENUM), "MODULEFAILEDTOSTART_VAL"); }
  public static IntPtr TestResult_MORE_TESTING_REQUIRED() { return EnumValue.Named(typeof(TestResult.TestResult_ENUM), "MORE_TESTING_REQUIRED_VAL"); }
  public static IntPtr TestResult_NOCABLE() { return EnumValue.Named(typeof(TestResult.TestResult_ENUM), "NOCABLE_VAL"); }
  public static IntPtr TestResult_NOCONNECTION() { return EnumValue.Named(typeof(TestResult.TestResult_ENUM), "NOCONNECTION_VAL"); }
  public static IntPtr TestResult_NODEVICE() { return EnumValue.Named(typeof(TestResult.TestResult_ENUM), "NODEVICE_VAL"); }
  public static IntPtr TestResult_NODIALTONE() { return EnumValue.Named(typeof(TestResult.TestResult_ENUM), "NODIALTONE_VAL"); }
  public static IntPtr TestResult_NOINDICATOR() { return EnumValue.Named(typeof(TestResult.TestResult_ENUM), "NOINDICATOR_VAL"); }
  public static IntPtr TestResult_NOMEDIA() { return EnumValue.Named(typeof(TestResult.TestResult_ENUM), "NOMEDIA_VAL"); }
  public static IntPtr TestResult_NOMODULE() { return EnumValue.Named(typeof(TestResult.TestResult_ENUM), "NOMODULE_VAL"); }
  public static IntPtr TestResult_NOSIGNAL() { return EnumValue.Named(typeof(TestResult.TestResult_ENUM), "NOSIGNAL_VAL"); }
  public static IntPtr TestResult_NOTAPPLICABLE() { return EnumValue.Named(typeof(TestResult.TestResult_ENUM), "NOTAPPLICABLE_VAL"); }
  public static IntPtr TestResult_NOTEST() { return EnumValue.Named(typeof(TestResult.TestResult_ENUM), "NOTEST_VAL"); }
  public static IntPtr TestResult_NOTSUPPORTED() { return EnumValue.Named(typeof(TestResult.TestResult_ENUM), "NOTSUPPORTED_VAL"); }
  public static bool TestResult_operatorEquals(HandleRef p0, HandleRef p1) { return EnumValue.Equal(p0, p1); }
  public static bool TestResult_operatorNotEquals(HandleRef p0, HandleRef p1) { return !EnumValue.Equal(p0, p1); }
  public static IntPtr TestResult_overallResult__SWIG_0(HandleRef p0) { return IntPtr.Zero; }
  public static IntPtr TestResult_overallResult__SWIG_1(HandleRef p0) { return IntPtr.Zero; }
  public static IntPtr TestResult_PARTS_MATCH_COMPLETED() { return EnumValue.Named(typeof(TestResult.TestResult_ENUM), "PARTS_MATCH_COMPLETED_VAL"); }
  public static IntPtr TestResult_PASS() { return EnumValue.Named(typeof(TestResult.TestResult_ENUM), "PASS_VAL"); }
  public static int TestResult_priority(HandleRef p0) { return 0; }
  public static IntPtr TestResult_SKIPPED() { return EnumValue.Named(typeof(TestResult.TestResult_ENUM), "SKIPPED_VAL"); }
  public static IntPtr TestResult_stringValue(HandleRef p0) { return EnumValue.NameOf(p0); }
  public static IntPtr TestResult_TESTINGHALTED() { return EnumValue.Named(typeof(TestResult.TestResult_ENUM), "TESTINGHALTED_VAL"); }
  public static IntPtr TestResult_TESTINGINPROGRESS() { return EnumValue.Named(typeof(TestResult.TestResult_ENUM), "TESTINGINPROGRESS_VAL"); }
  public static IntPtr TestResult_TESTNOTAVAILABLEINDEMO() { return EnumValue.Named(typeof(TestResult.TestResult_ENUM), "TESTNOTAVAILABLEINDEMO_VAL"); }
  public static IntPtr TestResult_TESTNOTSTARTED() { return EnumValue.Named(typeof(TestResult.TestResult_ENUM), "TESTNOTSTARTED_VAL"); }
  public static IntPtr TestResult_TIMEDOUT() { return EnumValue.Named(typeof(TestResult.TestResult_ENUM), "TIMEDOUT_VAL"); }
  public static IntPtr TestResult_toString(HandleRef p0) { return EnumValue.NameOf(p0); }
  public static IntPtr TestResult_UNKNOWN_PARTS_FOUND() { return EnumValue.Named(typeof(TestResult.TestResult_ENUM), "UNKNOWN_PARTS_FOUND_VAL"); }
  public static IntPtr TestResult_UNKNOWNERROR() { return EnumValue.Named(typeof(TestResult.TestResult_ENUM), "UNKNOWNERROR_VAL"); }
  public static IntPtr TestResult_USERABORTED() { return EnumValue.Named(typeof(TestResult.TestResult_ENUM), "USERABORTED_VAL"); }
  public static int TestResult_value(HandleRef p0) { return 0; }
  public static IntPtr TestResult_WARN() { return EnumValue.Named(typeof(TestResult.TestResult_ENUM), "WARN_VAL"); }
  public static IntPtr TestRunLog_testRunEventLogAtIndex(HandleRef p0, uint p1) { return IntPtr.Zero; }
  public static uint TestRunLog_testRunEventLogCount(HandleRef p0) { return 0; }
  public static void TestRunObserver_director_connect(HandleRef p0, TestRunObserver.SwigDelegateTestRunObserver_0 p1, TestRunObserver.SwigDelegateTestRunObserver_1 p2, TestRunObserver.SwigDelegateTestRunObserver_2 p3, TestRunObserver.SwigDelegateTestRunObserver_3 p4, TestRunObserver.SwigDelegateTestRunObserver_4 p5, TestRunObserver.SwigDelegateTestRunObserver_5 p6, TestRunObserver.SwigDelegateTestRunObserver_6 p7, TestRunObserver.SwigDelegateTestRunObserver_7 p8, TestRunObserver.SwigDelegateTestRunObserver_8 p9) { DirectorObject.Connect(p0, p1, p2, p3, p4, p5, p6, p7, p8, p9); }
  public static void TestRunObserver_handleTestAborted(HandleRef p0, HandleRef p1) { }
  public static void TestRunObserver_handleTestAbortedSwigExplicitTestRunObserver(HandleRef p0, HandleRef p1) { }
  public static void TestRunObserver_handleTestAborting(HandleRef p0, HandleRef p1) { }
  public static void TestRunObserver_handleTestAbortingSwigExplicitTestRunObserver(HandleRef p0, HandleRef p1) { }
  public static void TestRunObserver_handleTestEvent(HandleRef p0, HandleRef p1) { }
  public static void TestRunObserver_handleTestEventSwigExplicitTestRunObserver(HandleRef p0, HandleRef p1) { }
  public static void TestRunObserver_handleTestFinished(HandleRef p0, HandleRef p1) { }
  public static void TestRunObserver_handleTestFinishedSwigExplicitTestRunObserver(HandleRef p0, HandleRef p1) { }
  public static void TestRunObserver_handleTestInitializing(HandleRef p0, HandleRef p1) { }
  public static void TestRunObserver_handleTestInitializingSwigExplicitTestRunObserver(HandleRef p0, HandleRef p1) { }
  public static void TestRunObserver_handleTestNotStarted(HandleRef p0, HandleRef p1) { }
  public static void TestRunObserver_handleTestNotStartedSwigExplicitTestRunObserver(HandleRef p0, HandleRef p1) { }
  public static void TestRunObserver_handleTestPercentComplete(HandleRef p0, HandleRef p1) { }
  public static void TestRunObserver_handleTestPercentCompleteSwigExplicitTestRunObserver(HandleRef p0, HandleRef p1) { }
  public static void TestRunObserver_handleTestProgressMessage(HandleRef p0, HandleRef p1) { }
  public static void TestRunObserver_handleTestProgressMessageSwigExplicitTestRunObserver(HandleRef p0, HandleRef p1) { }
  public static void TestRunObserver_handleTestStart(HandleRef p0, HandleRef p1) { }
  public static void TestRunObserver_handleTestStartSwigExplicitTestRunObserver(HandleRef p0, HandleRef p1) { }
  public static void TestRunSpec_applyPromptingEnabled(HandleRef p0, bool p1) { }
  public static void TestRunSpec_applySetting(HandleRef p0, HandleRef p1) { }
  public static IntPtr TestRunSpec_parameter(HandleRef p0, string p1) { return IntPtr.Zero; }
  public static IntPtr TestRunSpec_parameterAtIndex(HandleRef p0, uint p1) { return IntPtr.Zero; }
  public static uint TestRunSpec_parameterCount(HandleRef p0) { return 0; }
  public static void TestRunSpec_removeParameter(HandleRef p0, HandleRef p1) { }
  public static void TestRunSpec_setParameter(HandleRef p0, HandleRef p1, HandleRef p2) { }
  public static void TestRunSpec_setStateManager(HandleRef p0, HandleRef p1) { }
  public static bool TestRunSpec_testHasSetting(HandleRef p0, string p1) { return false; }
  public static int TestSet_classId(HandleRef p0) { return 0; }
  public static IntPtr TestSet_createFromXmlNode(HandleRef p0) { return IntPtr.Zero; }
  public static IntPtr TestSet_createTestSet(HandleRef p0, HandleRef p1) { return IntPtr.Zero; }
  public static void TestSet_createTestSetsFromSpecs(HandleRef p0, HandleRef p1) { }
  public static IntPtr TestSet_createXmlNode(HandleRef p0) { return IntPtr.Zero; }
  public static IntPtr TestSet_description(HandleRef p0) { return S(""); }
  public static IntPtr TestSet_enumerateSystemObjects(HandleRef p0) { return IntPtr.Zero; }
  public static IntPtr TestSet_getTestRunSpecs(HandleRef p0, HandleRef p1) { return IntPtr.Zero; }
  public static bool TestSet_isMixedTestSet(HandleRef p0) { return false; }
  public static bool TestSet_isParallel(HandleRef p0) { return false; }
  public static uint TestSet_maxTimePerTest(HandleRef p0) { return 0; }
  public static uint TestSet_minTimePerTest(HandleRef p0) { return 0; }
  public static bool TestSet_operatorEquals(HandleRef p0, HandleRef p1) { return false; }
  public static uint TestSet_passes(HandleRef p0) { return 0; }
  public static bool TestSet_promptingEnabled(HandleRef p0) { return false; }
  public static void TestSet_setDescription(HandleRef p0, string p1) { }
  public static void TestSet_setIsParallel(HandleRef p0, bool p1) { }
  public static void TestSet_setMaxTimePerTest(HandleRef p0, uint p1) { }
  public static void TestSet_setMinTimePerTest(HandleRef p0, uint p1) { }
  public static void TestSet_setPasses(HandleRef p0, uint p1) { }
  public static void TestSet_setPromptingEnabled(HandleRef p0, bool p1) { }
  public static IntPtr TestSet_toShortString(HandleRef p0) { return S(""); }
  public static IntPtr TestSet_toString(HandleRef p0) { return S(""); }
  public static void TestSet_viewAssociations(HandleRef p0, HandleRef p1) { }
  public static IntPtr TestSetUpcast(IntPtr p0) { return p0; }
  public static IntPtr TestUpcast(IntPtr p0) { return p0; }
  public static IntPtr TipType_APP_LAUNCHER_AND_REFRESH_SYSINFO_TIP() { return EnumValue.Named(typeof(TipType.TipType_ENUM), "APP_LAUNCHER_AND_REFRESH_SYSINFO_TIP_VAL"); }
  public static IntPtr TipType_APP_LAUNCHER_TIP() { return EnumValue.Named(typeof(TipType.TipType_ENUM), "APP_LAUNCHER_TIP_VAL"); }
  public static IntPtr TipType_DEV_PROP_PAGE_LAUNCHER_TIP() { return EnumValue.Named(typeof(TipType.TipType_ENUM), "DEV_PROP_PAGE_LAUNCHER_TIP_VAL"); }
  public static IntPtr TipType_HELP_AND_SUPPORT_TIP() { return EnumValue.Named(typeof(TipType.TipType_ENUM), "HELP_AND_SUPPORT_TIP_VAL"); }
  public static IntPtr TipType_HTML_TIP() { return EnumValue.Named(typeof(TipType.TipType_ENUM), "HTML_TIP_VAL"); }
  public static IntPtr TipType_INVENTORY_TIP() { return EnumValue.Named(typeof(TipType.TipType_ENUM), "INVENTORY_TIP_VAL"); }
  public static IntPtr TipType_MELVATO_HELP_TIP() { return EnumValue.Named(typeof(TipType.TipType_ENUM), "MELVATO_HELP_TIP_VAL"); }
  public static bool TipType_operatorEquals(HandleRef p0, HandleRef p1) { return EnumValue.Equal(p0, p1); }
  public static IntPtr TipType_TEXT_TIP() { return EnumValue.Named(typeof(TipType.TipType_ENUM), "TEXT_TIP_VAL"); }
  public static IntPtr TipType_toString(HandleRef p0) { return EnumValue.NameOf(p0); }
  public static IntPtr TipType_UNINITIALIZED() { return EnumValue.Named(typeof(TipType.TipType_ENUM), "UNINITIALIZED_VAL"); }
  public static IntPtr TipType_URL_TIP() { return EnumValue.Named(typeof(TipType.TipType_ENUM), "URL_TIP_VAL"); }
  public static IntPtr ToolNode_execArguments(HandleRef p0) { return S(""); }
  public static IntPtr ToolNode_execCommand(HandleRef p0) { return S(""); }
  public static IntPtr ToolNode_icon(HandleRef p0) { return S(""); }
  public static IntPtr ToolNode_key(HandleRef p0) { return S(""); }
  public static IntPtr ToolNode_name(HandleRef p0) { return S(""); }
  public static int ToolNode_type(HandleRef p0) { return 0; }
  public static IntPtr ToolNodeUpcast(IntPtr p0) { return p0; }
  public static IntPtr UIElementNodeUpcast(IntPtr p0) { return p0; }
  public static void unregisterAuthenticationObserver(HandleRef p0) { }
  public static bool useNFRelay() { return false; }
  public static bool utilizeNFCA() { return false; }
  public static uint VALUE_NOT_SET() { return 0; }
  public static IntPtr VALUE_NOT_SET_STRING() { return S(""); }
  public static IntPtr XmlScriptUpcast(IntPtr p0) { return p0; }
}

}
