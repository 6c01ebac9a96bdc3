// Stand-in for the DevExpress suite named by the usings of GraphProperties.cs: a commercial
// suite that no registry serves, of which nothing is used. Empty namespace declarations only.
namespace DevExpress.XtraTreeList.Nodes { }
namespace DevExpress.Utils { }
namespace DevExpress.XtraEditors { }
namespace DevExpress.XtraVerticalGrid.Rows { }
namespace DevExpress.XtraPrinting { }
