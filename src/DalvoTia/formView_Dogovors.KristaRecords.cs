/*
 * Declares three record structs nested in the form, each bundling an integer id with related
 * codes, names, numbers, dates or notes as plain public fields with no behaviour of their own.
 */
namespace DalvoTia 
{
    using System;
    using System.Drawing;
    using System.Web.Services;
    using System.Windows.Forms;

    using DevExpress.Xpo;
    using DevExpress.XtraEditors;
    using DevExpress.XtraEditors.Controls;

    public partial class formView_Dogovors : DevExpress.XtraEditors.XtraForm
    {
        struct org_acc
        {
            public int id;
            public int ref_org;
        }
        struct code
        {
            public int id;
            public string kod;
            /// <summary>
            /// XPO's Size attribute sets a declared length of 1024 for this string; the note field
            /// below carries the same setting.
            /// </summary>
            [Size(1024)]
            public string name;
        }
        struct plat_cap
        {
            public int id;
            public int num;
            public DateTime date;
            [Size(1024)]
            public string note;
            public string reestr;
            public int kontr;
        }
    }
}
