// Stand-in for the native diagnostic engine (asapicsharp): the categorizer and help.
// A categorizer groups the enumerated devices (all but the system root) by their type: one
// category node per device type, in the order the devices come, holding a device node per device;
// a node's script runs every diagnostic of the devices under it. After them come the UI element
// nodes the machine description lists (UIElement: key, title, type, data, icon, description). The
// help provider has a node per test module, holding a node per test.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;
using System.Xml;
using meldanix;

namespace asapi {

partial class asapicsharpPINVOKE {
  internal class NodeModel {
    public ICategoryNode.TYPE Type;
    public string Key = "", Name = "", Title = "", Icon = "", Description = "", ElementType = "", ElementData = "";
    public DeviceModel Device;
    public readonly List<NodeModel> Children = new List<NodeModel>();

    public IEnumerable<DeviceModel> Devices {
      get { return Device != null ? new[] { Device } : Children.SelectMany(c => c.Devices); }
    }
  }

  private static NodeModel Categorize() {
    NodeModel root = new NodeModel { Type = ICategoryNode.TYPE.CATEGORY_NODE, Key = "root", Name = "root" };
    foreach (DeviceModel d in Machine.Devices.Skip(1)) {
      string key = CapabilityName(d.Type);
      NodeModel category = root.Children.Find(c => c.Key == key);
      if (category == null) {
        category = new NodeModel { Type = ICategoryNode.TYPE.CATEGORY_NODE, Key = key, Name = key, Title = Words(key), Icon = key.ToLowerInvariant(), Description = Words(key) };
        root.Children.Add(category);
      }
      category.Children.Add(new NodeModel { Type = ICategoryNode.TYPE.DEVICE_NODE, Key = d.Guid, Name = d.Name, Title = d.Name, Icon = key.ToLowerInvariant(), Description = d.Description, Device = d });
    }
    foreach (XmlElement e in Machine.Described("UIElement")) {
      root.Children.Add(new NodeModel { Type = ICategoryNode.TYPE.UIELEMENT_NODE, Key = e.GetAttribute("key"), Name = e.GetAttribute("key"), Title = e.GetAttribute("title"),
        Icon = e.GetAttribute("icon"), Description = e.GetAttribute("description"), ElementType = e.GetAttribute("type"), ElementData = e.GetAttribute("data") });
    }
    return root;
  }

  /// <summary>A new script of every diagnostic of the devices under a node.</summary>
  private static IntPtr NodeScript(HandleRef node) {
    NodeModel n = Get<NodeModel>(node);
    ScriptModel s = new ScriptModel { Name = n.Key, Description = n.Title };
    foreach (DeviceModel d in n.Devices) {
      foreach (TestModel t in d.Tests(false)) {
        s.Add(s.Specs.Count, new SpecModel { Device = d, Test = t });
      }
    }
    return NativeHeap.Ptr(s);
  }

  /// <summary>Calls the handler's callback with index i on a node; an absent callback carries on.</summary>
  private static bool Handle(DirectorObject handler, int i, NodeModel node) {
    Delegate callback = i < handler.Callbacks.Length ? handler.Callbacks[i] : null;
    return callback == null || (bool)callback.DynamicInvoke(Ptr(node));
  }

  /// <summary>The handler's callback for a node of the type: category 0, device 2, UI element 7.</summary>
  private static int Callback(NodeModel n) {
    return n.Type == ICategoryNode.TYPE.UIELEMENT_NODE ? 7 : n.Type == ICategoryNode.TYPE.DEVICE_NODE ? 2 : 0;
  }

  private static bool Dispatch(HandleRef node, HandleRef handler) {
    NodeModel n = Get<NodeModel>(node);
    return Handle(NativeHeap.Get<DirectorObject>(handler), Callback(n), n);
  }

  /// <summary>
  /// Walks the tree below a node, telling the handler of each category and device as it enters
  /// and leaves it, and of each UI element; a callback that answers false ends the walk.
  /// </summary>
  private static bool Walk(NodeModel n, DirectorObject handler) {
    int enter = Callback(n);
    if (!Handle(handler, enter, n)) return false;
    if (enter == 7) return true;
    foreach (NodeModel child in n.Children) {
      if (!Walk(child, handler)) return false;
    }
    return Handle(handler, enter + 1, n);
  }

  private class CategorizerModel {
    public NodeModel Root = Categorize();
  }

  public static IntPtr new_Categorizer__SWIG_0(string p0, HandleRef p1) { return NativeHeap.Ptr(new CategorizerModel()); }
  public static IntPtr new_Categorizer__SWIG_1(string p0) { return NativeHeap.Ptr(new CategorizerModel()); }
  public static IntPtr new_Categorizer__SWIG_2(string p0, string p1, HandleRef p2, string p3, string p4) { return NativeHeap.Ptr(new CategorizerModel()); }
  public static IntPtr new_Categorizer__SWIG_3(string p0, string p1, HandleRef p2, string p3) { return NativeHeap.Ptr(new CategorizerModel()); }
  public static IntPtr new_Categorizer__SWIG_4(string p0, string p1, HandleRef p2) { return NativeHeap.Ptr(new CategorizerModel()); }
  public static IntPtr new_Categorizer__SWIG_5(string p0, string p1) { return NativeHeap.Ptr(new CategorizerModel()); }
  public static IntPtr new_Categorizer__SWIG_6(HandleRef p0) { return NativeHeap.Ptr(new CategorizerModel { Root = Get<CategorizerModel>(p0).Root }); }
  public static IntPtr Categorizer_root(HandleRef p0) { return Ptr(Get<CategorizerModel>(p0).Root); }
  public static void Categorizer_iterate(HandleRef p0, HandleRef p1) { Walk(Get<CategorizerModel>(p0).Root, NativeHeap.Get<DirectorObject>(p1)); }

  /// <summary>The title of the category with the key; empty for another key.</summary>
  private static string CategoryTitle(HandleRef categorizer, string key) {
    NodeModel n = Get<CategorizerModel>(categorizer).Root.Children.Find(c => c.Key == key);
    return n == null ? "" : n.Title;
  }

  public static IntPtr Categorizer_getString__SWIG_0(HandleRef p0, string p1) { return S(CategoryTitle(p0, p1)); }

  public static bool Categorizer_getString__SWIG_1(HandleRef p0, string p1, HandleRef p2) {
    string title = CategoryTitle(p0, p1);
    NativeHeap.SetStringRef(p2, title);
    return title.Length > 0;
  }

  public static int ICategoryNode_type(HandleRef p0) { return (int)Get<NodeModel>(p0).Type; }
  public static IntPtr ICategoryNode_name(HandleRef p0) { return S(Get<NodeModel>(p0).Name); }
  public static IntPtr ICategoryNode_title(HandleRef p0) { return S(Get<NodeModel>(p0).Title); }
  public static IntPtr ICategoryNode_icon(HandleRef p0) { return S(Get<NodeModel>(p0).Icon); }
  public static IntPtr ICategoryNode_description(HandleRef p0) { return S(Get<NodeModel>(p0).Description); }
  public static uint ICategoryNode_childrenCount(HandleRef p0) { return (uint)Get<NodeModel>(p0).Children.Count; }
  public static IntPtr ICategoryNode_childAt(HandleRef p0, uint p1) { List<NodeModel> c = Get<NodeModel>(p0).Children; return p1 < c.Count ? Ptr(c[(int)p1]) : IntPtr.Zero; }
  public static bool ICategoryNode_hasExplicitScript(HandleRef p0) { return false; }
  public static IntPtr ICategoryNode_script__SWIG_0(HandleRef p0, HandleRef p1) { return NodeScript(p0); }
  public static IntPtr ICategoryNode_script__SWIG_1(HandleRef p0) { return NodeScript(p0); }
  public static void ICategoryNode_iterate(HandleRef p0, HandleRef p1) { Walk(Get<NodeModel>(p0), NativeHeap.Get<DirectorObject>(p1)); }
  public static bool ICategoryNode_dispatchToHandler(HandleRef p0, HandleRef p1) { return Dispatch(p0, p1); }

  public static IntPtr new_CategoryNode(HandleRef p0) { return Owned(Get<NodeModel>(p0)); }
  public static int CategoryNode_type(HandleRef p0) { return ICategoryNode_type(p0); }
  public static IntPtr CategoryNode_key(HandleRef p0) { return S(Get<NodeModel>(p0).Key); }
  public static IntPtr CategoryNode_name(HandleRef p0) { return ICategoryNode_name(p0); }
  public static IntPtr CategoryNode_title(HandleRef p0) { return ICategoryNode_title(p0); }
  public static IntPtr CategoryNode_icon(HandleRef p0) { return ICategoryNode_icon(p0); }
  public static IntPtr CategoryNode_description(HandleRef p0) { return ICategoryNode_description(p0); }
  public static IntPtr CategoryNode_script__SWIG_0(HandleRef p0, HandleRef p1) { return NodeScript(p0); }
  public static IntPtr CategoryNode_script__SWIG_1(HandleRef p0) { return NodeScript(p0); }
  public static bool CategoryNode_dispatchToHandler(HandleRef p0, HandleRef p1) { return Dispatch(p0, p1); }

  private static List<ModuleModel> NodeModules(HandleRef node) {
    List<DeviceModel> devices = Get<NodeModel>(node).Devices.ToList();
    return Machine.Modules.Where(m => m.Tests.Any(t => devices.Any(d => d.Caps.Contains(t.Capability)))).ToList();
  }

  public static uint CategoryNode_ModuleCount(HandleRef p0) { return (uint)NodeModules(p0).Count; }
  public static IntPtr CategoryNode_ModuleAtIndex(HandleRef p0, uint p1) { List<ModuleModel> m = NodeModules(p0); return p1 < m.Count ? Ptr(m[(int)p1]) : IntPtr.Zero; }

  public static int UIElementNode_type(HandleRef p0) { return ICategoryNode_type(p0); }
  public static IntPtr UIElementNode_key(HandleRef p0) { return S(Get<NodeModel>(p0).Key); }
  public static IntPtr UIElementNode_title(HandleRef p0) { return ICategoryNode_title(p0); }
  public static IntPtr UIElementNode_icon(HandleRef p0) { return ICategoryNode_icon(p0); }
  public static IntPtr UIElementNode_description(HandleRef p0) { return ICategoryNode_description(p0); }
  public static IntPtr UIElementNode_elementType(HandleRef p0) { return S(Get<NodeModel>(p0).ElementType); }
  public static IntPtr UIElementNode_elementData(HandleRef p0) { return S(Get<NodeModel>(p0).ElementData); }

  public static IntPtr new_DeviceNode(HandleRef p0) { return Owned(Get<NodeModel>(p0)); }
  public static int DeviceNode_type(HandleRef p0) { return ICategoryNode_type(p0); }
  public static IntPtr DeviceNode_name(HandleRef p0) { return ICategoryNode_name(p0); }
  public static IntPtr DeviceNode_icon(HandleRef p0) { return ICategoryNode_icon(p0); }
  public static IntPtr DeviceNode_description(HandleRef p0) { return ICategoryNode_description(p0); }
  public static IntPtr DeviceNode_device(HandleRef p0) { return Owned(Get<NodeModel>(p0).Device); }
  public static bool DeviceNode_showHeader(HandleRef p0) { return true; }
  public static IntPtr DeviceNode_script__SWIG_0(HandleRef p0, HandleRef p1) { return NodeScript(p0); }
  public static IntPtr DeviceNode_script__SWIG_1(HandleRef p0) { return NodeScript(p0); }
  public static bool DeviceNode_dispatchToHandler(HandleRef p0, HandleRef p1) { return Dispatch(p0, p1); }

  // Help: a node per test module, holding a node per test.
  private class HelpModel {
    public string Name = "", Content = "", Key = "";
    public readonly List<HelpModel> Children = new List<HelpModel>();
  }

  private static HelpModel Help() {
    HelpModel root = new HelpModel();
    foreach (ModuleModel m in Machine.Modules) {
      HelpModel module = new HelpModel { Name = m.Name, Content = m.Description, Key = m.Name };
      module.Children.AddRange(m.Tests.Select(t => new HelpModel { Name = t.Name, Content = t.Description, Key = t.Key }));
      root.Children.Add(module);
    }
    return root;
  }

  public static IntPtr getHelpProvider() { return NativeHeap.Ptr(Help()); }
  public static IntPtr new_HelpProvider() { return NativeHeap.Ptr(Help()); }
  public static uint HelpProvider_numChildren(HandleRef p0) { return (uint)Get<HelpModel>(p0).Children.Count; }
  public static IntPtr HelpProvider_childAt(HandleRef p0, uint p1) { return Owned(Get<HelpModel>(p0).Children[(int)p1]); }
  public static IntPtr new_HelpNode__SWIG_1(HandleRef p0) { return Owned(Get<HelpModel>(p0)); }
  public static uint HelpNode_numChildren(HandleRef p0) { return (uint)Get<HelpModel>(p0).Children.Count; }
  public static IntPtr HelpNode_childAt(HandleRef p0, uint p1) { return Owned(Get<HelpModel>(p0).Children[(int)p1]); }
  public static IntPtr HelpNode_name(HandleRef p0) { return S(Get<HelpModel>(p0).Name); }
  public static IntPtr HelpNode_content(HandleRef p0) { return S(Get<HelpModel>(p0).Content); }
  public static IntPtr HelpNode_key(HandleRef p0) { return S(Get<HelpModel>(p0).Key); }
}

}
