/*
 * Provides one add/edit dialog for many reference-book variants, and the variant chosen through
 * Set_SprVariant decides the layout, how the record is loaded and which save rules apply. The
 * caller constructs the form with a record Oid, or -1 for a new record, sets the variant and, if
 * needed, an image collection and a ParametersObject, then shows it. The Load handler resizes and
 * relabels controls, fills the image picker and lookups, and reads the existing record in its own
 * XPO session. btnSave_Click validates the editors and writes the record in a fresh session; when
 * it runs to the end without an early return it stores the saved Oid, sets FlagOK and closes.
 * After the dialog closes, callers read FlagOK and Id to learn whether and which record was saved.
 */
using System;
using System.Data;
using System.Windows.Forms;

using DevExpress.Utils;
using DevExpress.Data.Filtering;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.DXErrorProvider;
using DevExpress.XtraEditors.ViewInfo;
using DevExpress.XtraEditors.Drawing;
using DevExpress.Xpo;
using DevExpress.XtraTreeList;

namespace DalvoTia
{
	public partial class formEdit_SprEnumeration : DevExpress.XtraEditors.XtraForm
	{
        public bool fl_kodras = false;
	    /// <summary>
	    /// Number of leading images in _ImageIndexCollection that the picker leaves out. Picker
	    /// position plus this value gives the stored ImageIndex. Load sets it to 3 for enumeration
	    /// variants and to 2 for Spr_CategoryDogovor and Spr_TypeDogovor; every other variant keeps
	    /// 0.
	    /// </summary>
	    private int _delta_image_index;
	    /// <summary>
	    /// Becomes true only when btnSave_Click reaches its end without an early return or an
	    /// exception. Cancel, validation failures and save errors all leave it false.
	    /// </summary>
	    private bool _FlagOK;
	    /// <summary>
	    /// Oid of the record being edited, or -1 when adding. After a successful save it is
	    /// overwritten with the saved object's Oid, so a new record's key becomes available through
	    /// Id.
	    /// </summary>
	    private int _iId;
	    /// <summary>
	    /// Persistent class resolved from the variant in Load. Only the enumeration path uses it,
	    /// to fetch, create and search objects whose members are then read and written by name.
	    /// </summary>
	    private Type _Type;
		/// <summary>
		/// Supplies Group, Org, Task, User and Year for a new enumeration record. btnSave_Click
		/// reads its members directly in that case, so the caller must set it before saving a new
		/// record of an enumeration variant.
		/// </summary>
		private XPObject _ParametersObject;
		/// <summary>
		/// True when the variant is a generic enumeration. Load and btnSave_Click then take the
		/// by-name member path instead of the typed switch on the variant.
		/// </summary>
		private bool _FlagSprEnumeration;
		/// <summary>
		/// Variant chosen through Set_SprVariant. Load and btnSave_Click both branch on it, so it
		/// has to be set before the form is shown.
		/// </summary>
		private cls_App.SprVariants _SprVaiant;
		/// <summary>
		/// Optional image set for the picker. While it is null, the picker and its label stay
		/// hidden for every variant.
		/// </summary>
		private ImageCollection _ImageIndexCollection;
			    
		/// <summary>
		/// The default of -1 marks an add. Any other value is treated as the Oid of an existing
		/// record, which Load reads and btnSave_Click updates.
		/// </summary>
		public formEdit_SprEnumeration(int iId = -1)
		{
			InitializeComponent();
			// Stored as given. Load and btnSave_Click decide between add and edit by comparing it
			// with -1.
			_iId = iId;
			_FlagOK = false;
			_Type = null;
			_FlagSprEnumeration = false;
			_ParametersObject = null;
			_ImageIndexCollection = null;
            _delta_image_index = 0;
		}

        /// <summary>
        /// Read after the dialog closes to learn whether a save went through. It is false if the
        /// user cancelled or a save was rejected.
        /// </summary>
        public bool FlagOK
        {
            get { return _FlagOK; }
        }

		/// <summary>
		/// Holds the caller's Oid until a save replaces it with the saved object's Oid. For a new
		/// record, -1 turns into the real key once FlagOK is true.
		/// </summary>
		public int Id
		{
            get { return _iId; }
		}

        /// <summary>
        /// The integer is cast directly to cls_App.SprVariants. Call this before showing the form,
        /// because Load reads the variant.
        /// </summary>
        public void Set_SprVariant(int spr_var)
        {
            _SprVaiant = (cls_App.SprVariants)spr_var;
        }

        /// <summary>
        /// Call this before showing the form. Load builds the picker only when a collection is
        /// present.
        /// </summary>
        public void Set_ImageIndexCollection(ImageCollection image_collection)
        {
            _ImageIndexCollection = image_collection;
        }

        /// <summary>
        /// Only btnSave_Click reads this, and only when it creates a new enumeration record.
        /// </summary>
        public XPObject ParametersObject
        {
            get { return _ParametersObject; }
            set { _ParametersObject = value; }
        }
		
		/// <summary>
		/// Runs when the form is first shown. It positions the window, adapts the layout to the
		/// variant and fills the image picker. Then it either reads the record given by _iId or,
		/// for a new Spr_KodRas record, fills the six lookups without preset values.
		/// </summary>
		private void formEdit_SprEnumeration_Load(object sender, EventArgs e)
		{
			// StartPosition is Manual in the designer, so this Location takes effect. The point is
			// computed from the cursor shifted 50 pixels left and up, together with the current
			// form size.
			this.Location = cls_App.GetStartPositionPoint(Cursor.Position.X - 50, Cursor.Position.Y - 50, Width, Height);
            // The lookup panel starts hidden here; only the Spr_KodRas case shows it again.
            panelControl1.Visible = false;
            // Defaults for variants without dates, or when no record is read. Both the edit and
            // the add path write them into the date editors later.
            DateTime dateBegin = DateTime.MinValue;
            DateTime dateEnd = DateTime.MaxValue;
		    // Resolved before the enumeration test so that the by-name load and save can address
		    // the right class.
		    _Type = SOLRILIAGlobal.oFuncXpo.GetTypeSprVariants((int)_SprVaiant);
			// Enumeration variants share one layout: the period group is hidden, the window is
			// shorter and the image offset is 3.
			if (SOLRILIAGlobal.oFuncXpo.IsSprEnumeration((int)_SprVaiant))
			{
                _FlagSprEnumeration = true;
                groupControlPeriod.Visible = false;
                // Shrinks the form by 75 pixels after the period group is hidden. The Save and
                // Cancel buttons are anchored Bottom and Right, so they move up with the bottom
                // edge.
                Height = Height - 75;
                // With an offset of 3, the first picker entry shows image 3, and a stored
                // ImageIndex of 5 selects entry 2.
                _delta_image_index = 3;
			}
            else
            {
                // The non-enumeration variants adjust the layout one by one. Each case changes
                // only the controls it names and leaves the rest as the designer set them.
                switch (_SprVaiant)
                {
                    // Spr_CategoryDogovor and Spr_TypeDogovor hide the period, shrink the form and
                    // skip the first two images.
                    case cls_App.SprVariants.Spr_CategoryDogovor:
                        groupControlPeriod.Visible = false;
                        Height = Height - 75;
                        // With offset 2, the first picker entry shows image 2, and a stored
                        // ImageIndex of 2 selects entry 0.
                        _delta_image_index = 2;
                        break;
                    case cls_App.SprVariants.Spr_TypeDogovor:
                        groupControlPeriod.Visible = false;
                        Height = Height - 75;
                        _delta_image_index = 2;
                        break;
                    // The Kontragent and Spr_Methods cases hide the period and shrink the form but
                    // keep offset 0, so every image is offered.
                    case cls_App.SprVariants.Spr_CategoryKontragent:
                        groupControlPeriod.Visible = false;
                        Height = Height - 75;
                        break;
                    case cls_App.SprVariants.Spr_TypeKontragent:
                        groupControlPeriod.Visible = false;
                        Height = Height - 75;
                        break;
                    // The classifier variants (Spr_KVR, Spr_FKR, Spr_GRBS, Spr_KCSR, Spr_KOSGU,
                    // Spr_PVR) hide the default checkbox and relabel the two text fields. txtName
                    // then holds the code and memoFullName the name, which btnSave_Click writes to
                    // Kod and Name.
                    case cls_App.SprVariants.Spr_KVR:
                        chkDefault.Visible = false;
                        lblName.Text = "Код: ";
                        lblFullName.Text = "Наименование: ";
                        break;
                    case cls_App.SprVariants.Spr_FKR:
                        chkDefault.Visible = false;
                        lblName.Text = "Код: ";
                        lblFullName.Text = "Наименование: ";
                        break;
                    case cls_App.SprVariants.Spr_GRBS:
                        chkDefault.Visible = false;
                        lblName.Text = "Код: ";
                        lblFullName.Text = "Наименование: ";
                        break;
                    case cls_App.SprVariants.Spr_KCSR:
                        chkDefault.Visible = false;
                        lblName.Text = "Код: ";
                        lblFullName.Text = "Наименование: ";
                        break;
                    case cls_App.SprVariants.Spr_KOSGU:
                        chkDefault.Visible = false;
                        lblName.Text = "Код: ";
                        lblFullName.Text = "Наименование: ";
                        // Spr_KOSGU explicitly makes both date editors writable. The other
                        // variants keep whatever ReadOnly state the editors already have.
                        dateEditDateBegin.Properties.ReadOnly = false;
                        dateEditDateEnd.Properties.ReadOnly = false;
                        break;
                    // Spr_PeriodZak keeps only the single name field. Everything else on the form
                    // is hidden.
                    case cls_App.SprVariants.Spr_PeriodZak:
                        groupControlPeriod.Visible = false;
                        // Removes 105 pixels instead of 75, because the full-name label and memo
                        // are hidden along with the period group.
                        Height = Height - 105;
                        chkDefault.Visible = false;
                        lblName.Text = "Наименование: ";
                        lblFullName.Visible = false;
                        memoFullName.Visible = false;
                        break;
                    // Spr_Methods changes the layout here, but btnSave_Click has an empty case for
                    // it.
                    case cls_App.SprVariants.Spr_Methods:
                        groupControlPeriod.Visible = false;
                        Height = Height - 75;
                        break;
                    case cls_App.SprVariants.Spr_PVR:
                        chkDefault.Visible = false;
                        lblName.Text = "Код: ";
                        lblFullName.Text = "Наименование: ";
                        break;
                    // Spr_KodRas swaps the name fields for the six-lookup panel filled further
                    // down. The image picker hidden here is made visible again by the block after
                    // the switch whenever a collection was supplied.
                    case cls_App.SprVariants.Spr_KodRas:
                        chkDefault.Visible = false;
                        imgImageIndex.Visible = false;
                        lblImageIndex.Visible = false;
                        panelControl1.Visible = true;
                        break;
                }
            }
		    // The picker's label and editor are shown for any variant once a collection is
		    // supplied, including the variants that hid them above.
		    if (_ImageIndexCollection != null)
			{
                lblImageIndex.Visible = true;
                imgImageIndex.Visible = true;
				// SmallImages supplies the pictures. Each item below carries only an image number
				// into this collection.
				imgImageIndex.Properties.SmallImages	= _ImageIndexCollection;
                // Items start at the offset, so entry i stands for image i plus the offset. For
                // example, with 10 images and offset 3, items for images 3 to 9 are added, seven
                // entries in all.
                for (int i = _delta_image_index; i < _ImageIndexCollection.Images.Count; i++)
					imgImageIndex.Properties.Items.Add(new ImageComboBoxItem(i));
				// A new record starts on the first offered image. The edit path later replaces
				// this selection with the stored one.
				imgImageIndex.SelectedIndex 	= 0;
			}
            
			// Adds Bottom to the designer's Top, Left and Right anchors, so the memo also grows in
			// height when the user enlarges the form.
			memoFullName.Anchor = AnchorStyles.Left | AnchorStyles.Top | AnchorStyles.Right | AnchorStyles.Bottom;
			
			// Edit path: the record is read inside one session, which is disposed when the using
			// block ends.
			if (_iId != -1)
			{
				// Locals start empty, so a record that is not found, or a variant that lacks a
				// field, leaves the editors blank.
				string Name = "";
				string FullName = "";
                // Stays false for variants without a default flag, so the checkbox is unchecked.
                bool fl_def = false;
				// Stays -1 for variants without an image. With offset 0 this sets the picker to
				// -1, which leaves it with no selection.
				int ImageIndex = -1;
			    try
			    {
                    // Every session in this form lives only inside its using block. The objects
                    // read here are not reused by btnSave_Click, which fetches them again by Oid.
                    using (Session session = SOLRILIAGlobal.oXpo.Get_Session("", false))
			        {
			            // Enumeration records are read by member name through _Type. All other
			            // variants use typed classes in the switch below.
			            if (_FlagSprEnumeration)
                        {
                           // The true argument makes XPO read the object from the data store
                           // rather than reuse a cached instance. The member values are cast
                           // directly, so the class must expose Name and FullName as string,
                           // fl_def as bool and ImageIndex as int.
                           XPObject oXpo = (XPObject)session.GetObjectByKey(_Type, _iId, true);
                           if (oXpo != null)
                           {
                               Name = (string)oXpo.GetMemberValue("Name");
                               FullName = (string)oXpo.GetMemberValue("FullName");
                               fl_def = (bool)oXpo.GetMemberValue("fl_def");
                               ImageIndex = (int)oXpo.GetMemberValue("ImageIndex");
                           }

                        }
			            else
			                switch (_SprVaiant)
			                {
                                case cls_App.SprVariants.Spr_CategoryDogovor:
			                        {
                                        // The typed Dogovor and Kontragent variants read the same
                                        // four values as the enumeration path. A null result
                                        // leaves the defaults in place.
                                        XPObject oXpo = session.GetObjectByKey<set_CategoryDogovor>(_iId);
                                        if (oXpo != null)
                                        {
                                            Name = ((set_CategoryDogovor)oXpo).Name;
                                            FullName = ((set_CategoryDogovor)oXpo).FullName;
                                            fl_def = ((set_CategoryDogovor)oXpo).fl_def;
                                            ImageIndex = ((set_CategoryDogovor)oXpo).ImageIndex;
                                        }
			                        }
			                        break;
                                case cls_App.SprVariants.Spr_TypeDogovor:
			                        {
                                        XPObject oXpo = session.GetObjectByKey<set_TypeDogovor>(_iId);
                                        if (oXpo != null)
                                        {
                                            Name = ((set_TypeDogovor)oXpo).Name;
                                            FullName = ((set_TypeDogovor)oXpo).FullName;
                                            fl_def = ((set_TypeDogovor)oXpo).fl_def;
                                            ImageIndex = ((set_TypeDogovor)oXpo).ImageIndex;
                                        }
			                        }
			                        break;
			                    // Same four values as the contract variants, read through the
			                    // Kontragent classes.
			                    case cls_App.SprVariants.Spr_CategoryKontragent:
                                {
			                        XPObject oXpo = session.GetObjectByKey<set_CategoryKontragent>(_iId);
                                    if (oXpo != null)
                                    {
                                        Name = ((set_CategoryKontragent)oXpo).Name;
                                        FullName = ((set_CategoryKontragent)oXpo).FullName;
                                        fl_def = ((set_CategoryKontragent)oXpo).fl_def;
                                        ImageIndex = ((set_CategoryKontragent)oXpo).ImageIndex;
                                    }
                                }
			                    break;
                                case cls_App.SprVariants.Spr_TypeKontragent:
                                {
                                    XPObject oXpo = session.GetObjectByKey<set_TypeKontragent>(_iId);
                                    if (oXpo != null)
                                    {
                                        Name = ((set_TypeKontragent)oXpo).Name;
                                        FullName = ((set_TypeKontragent)oXpo).FullName;
                                        fl_def = ((set_TypeKontragent)oXpo).fl_def;
                                        ImageIndex = ((set_TypeKontragent)oXpo).ImageIndex;
                                    }
                                }
			                    break;
                                // The classifier cases map Kod to the short field and Name to the
                                // memo. They also load the validity dates, which go to the period
                                // editors instead of the MinValue and MaxValue defaults.
                                case cls_App.SprVariants.Spr_KVR:
                                {
                                    // Fetched through the session's identity map without the
                                    // reload flag used for enumeration objects.
                                    XPObject oXpo = session.GetObjectByKey<set_KVR>(_iId);
                                    if (oXpo != null)
                                    {
                                        Name = ((set_KVR)oXpo).Kod;
                                        FullName = ((set_KVR)oXpo).Name;
                                        dateBegin = ((set_KVR)oXpo).begin_date;
                                        dateEnd = ((set_KVR)oXpo).end_date;
                                    }
                                }
			                    break;
                                case cls_App.SprVariants.Spr_FKR:
                                {
                                    XPObject oXpo = session.GetObjectByKey<set_FKR>(_iId);
                                    if (oXpo != null)
                                    {
                                        Name = ((set_FKR)oXpo).Kod;
                                        FullName = ((set_FKR)oXpo).Name;
                                        dateBegin = ((set_FKR)oXpo).begin_date;
                                        dateEnd = ((set_FKR)oXpo).end_date;
                                    }
                                }
			                    break;
                                case cls_App.SprVariants.Spr_GRBS:
                                {
			                        XPObject oXpo = session.GetObjectByKey<set_GRBS>(_iId);
                                    if (oXpo != null)
                                    {
                                        Name = ((set_GRBS)oXpo).Kod;
                                        FullName = ((set_GRBS)oXpo).Name;
                                        dateBegin = ((set_GRBS)oXpo).begin_date;
                                        dateEnd = ((set_GRBS)oXpo).end_date;
                                    }
			                    }
			                    break;
                                case cls_App.SprVariants.Spr_KCSR:
                                {
                                    XPObject oXpo = session.GetObjectByKey<set_KCSR>(_iId);
                                    if (oXpo != null)
                                    {
                                        Name = ((set_KCSR)oXpo).Kod;
                                        FullName = ((set_KCSR)oXpo).Name;
                                        dateBegin = ((set_KCSR)oXpo).begin_date;
                                        dateEnd = ((set_KCSR)oXpo).end_date;
                                    }
                                }
			                    break;
                                case cls_App.SprVariants.Spr_KOSGU:
                                {
                                    XPObject oXpo = session.GetObjectByKey<set_KOSGU>(_iId);
                                    if (oXpo != null)
                                    {
                                        Name = ((set_KOSGU)oXpo).Kod;
                                        FullName = ((set_KOSGU)oXpo).Name;
                                        dateBegin = ((set_KOSGU)oXpo).begin_date;
                                        dateEnd = ((set_KOSGU)oXpo).end_date;
                                    }
			                    }
			                    break;
                                // Spr_PeriodZak has only a name, held in the lowercase name
                                // member. FullName stays empty.
                                case cls_App.SprVariants.Spr_PeriodZak:
                                {
			                        XPObject oXpo = session.GetObjectByKey<set_PeriodZak>(_iId);
                                    if (oXpo != null)
                                    {
                                        Name = ((set_PeriodZak)oXpo).name;
                                    }
			                    }
			                    break;
                                case cls_App.SprVariants.Spr_PVR:
                                {
			                        XPObject oXpo = session.GetObjectByKey<set_PVR>(_iId);
                                    if (oXpo != null)
                                    {
                                        Name = ((set_PVR)oXpo).Kod;
                                        FullName = ((set_PVR)oXpo).Name;
                                        dateBegin = ((set_PVR)oXpo).begin_date;
                                        dateEnd = ((set_PVR)oXpo).end_date;
                                    }
			                    }
			                    break;
                                // Spr_KodRas reads the record's own dates. It then fills each of
                                // the six lookups with classifier rows valid on the working date
                                // and presets each lookup to the code the record references.
                                case cls_App.SprVariants.Spr_KodRas:
			                    {
			                        // The set_KodRas object is used for its dates and its six
			                        // references. Its Name and FullName are not read, so the text
			                        // fields end up empty.
			                        XPObject oXpo = session.GetObjectByKey<set_KodRas>(_iId);
			                        dateBegin = ((set_KodRas)oXpo).begin_date;
                                    dateEnd = ((set_KodRas)oXpo).end_date;
			                        // Both placeholders receive WorkDate. A row is offered when it
			                        // began on or before that date and has not ended before it,
			                        // and an empty begin or end date counts as open-ended.
			                        string FilterSprKodra = "(begin_date<=? or IsNullOrEmpty(begin_date)) and (end_date>=? or IsNullOrEmpty(end_date))";
                                    //формирую фильтр по датам
                                    CriteriaOperator filter =
                                        CriteriaOperator.Parse(FilterSprKodra,
                                            SOLRILIAGlobal.oApp.WorkDate, SOLRILIAGlobal.oApp.WorkDate);
			                        // An empty NullText keeps a lookup blank when its value
			                        // matches no offered row.
			                        lGrbs.Properties.NullText = "";
			                        LookUpColumnInfoCollection LUE_GrbsColumns = lGrbs.Properties.Columns;
			                        LUE_GrbsColumns.Add(new LookUpColumnInfo("Kod", 0));
			                        LUE_GrbsColumns.Add(new LookUpColumnInfo("Name", 0));
			                        // Only Kod and Name are fetched, ordered by Kod ascending. The
			                        // following lookups repeat this pattern with set_FKR,
			                        // set_KCSR, set_KVR, set_KOSGU and set_PVR.
			                        Object obj = new XPView(session, typeof(set_GRBS), "Kod;Name", filter) {Sorting = new SortingCollection(new SortProperty("Kod", DevExpress.Xpo.DB.SortingDirection.Ascending))};
			                        // A non-empty view is bound through XPViewToDataTable, while
			                        // an empty view is bound to the lookup as it is.
			                        if (obj != null)
			                        {
			                            if (((XPView)obj).Count > 0)
			                                lGrbs.Properties.DataSource = SOLRILIAGlobal.oXpo.XPViewToDataTable((XPView)obj);
			                            else
			                                lGrbs.Properties.DataSource = (XPView)obj;
			                        }
			                        // Kod is both the displayed and the stored member, so
			                        // EditValue and Text hold code strings. btnSave_Click relies
			                        // on this when it compares and resolves codes.
			                        lGrbs.Properties.DisplayMember = "Kod";
			                        lGrbs.Properties.ValueMember = "Kod";
			                        // Columns were added in the order Kod, Name, so index 0 is the
			                        // code column and index 1 the name column.
			                        LUE_GrbsColumns[0].Caption = "Код";
			                        LUE_GrbsColumns[1].Caption = "Наим-е";
			                        LUE_GrbsColumns[0].Width = 10;
			                        LUE_GrbsColumns[1].Width = 50;
			                        // Presets the lookup to the referenced GRBS code. The lookup
			                        // can show the code only if a row with it is valid on the
			                        // working date, because only those rows are bound.
			                        lGrbs.EditValue = ((set_KodRas)oXpo).ved.Kod;

			                        lRasd.Properties.NullText = "";
			                        LookUpColumnInfoCollection LUE_RasdColumns = lRasd.Properties.Columns;
			                        LUE_RasdColumns.Add(new LookUpColumnInfo("Kod", 0));
			                        LUE_RasdColumns.Add(new LookUpColumnInfo("Name", 0));
			                        obj = new XPView(session, typeof(set_FKR), "Kod;Name", filter) { Sorting = new SortingCollection(new SortProperty("Kod", DevExpress.Xpo.DB.SortingDirection.Ascending)) };
			                        if (obj != null)
			                        {
			                            if (((XPView)obj).Count > 0)
			                                lRasd.Properties.DataSource = SOLRILIAGlobal.oXpo.XPViewToDataTable((XPView)obj);
			                            else
			                                lRasd.Properties.DataSource = (XPView)obj;
			                        }
			                        lRasd.Properties.DisplayMember = "Kod";
			                        lRasd.Properties.ValueMember = "Kod";
			                        LUE_RasdColumns[0].Caption = "Код";
			                        LUE_RasdColumns[1].Caption = "Наим-е";
			                        LUE_RasdColumns[0].Width = 10;
			                        LUE_RasdColumns[1].Width = 50;
			                        // Same preset for the section reference, read from rasd.
			                        lRasd.EditValue = ((set_KodRas)oXpo).rasd.Kod;

			                        lCsr.Properties.NullText = "";
			                        LookUpColumnInfoCollection LUE_CsrColumns = lCsr.Properties.Columns;
			                        LUE_CsrColumns.Add(new LookUpColumnInfo("Kod", 0));
			                        LUE_CsrColumns.Add(new LookUpColumnInfo("Name", 0));
			                        obj = new XPView(session, typeof(set_KCSR), "Kod;Name", filter) { Sorting = new SortingCollection(new SortProperty("Kod", DevExpress.Xpo.DB.SortingDirection.Ascending)) };
			                        if (obj != null)
			                        {
			                            if (((XPView)obj).Count > 0)
			                                lCsr.Properties.DataSource = SOLRILIAGlobal.oXpo.XPViewToDataTable((XPView)obj);
			                            else
			                                lCsr.Properties.DataSource = (XPView)obj;
			                        }
			                        lCsr.Properties.DisplayMember = "Kod";
			                        lCsr.Properties.ValueMember = "Kod";
			                        LUE_CsrColumns[0].Caption = "Код";
			                        LUE_CsrColumns[1].Caption = "Наим-е";
			                        // The CSR code column is 25 wide instead of 10. On save, CSR
			                        // codes must be 7 or 10 characters long.
			                        LUE_CsrColumns[0].Width = 25;
			                        LUE_CsrColumns[1].Width = 50;
			                        lCsr.EditValue = ((set_KodRas)oXpo).csr.Kod;

			                        lVid.Properties.NullText = "";
			                        LookUpColumnInfoCollection LUE_VidColumns = lVid.Properties.Columns;
			                        LUE_VidColumns.Add(new LookUpColumnInfo("Kod", 0));
			                        LUE_VidColumns.Add(new LookUpColumnInfo("Name", 0));
			                        obj = new XPView(session, typeof(set_KVR), "Kod;Name", filter) { Sorting = new SortingCollection(new SortProperty("Kod", DevExpress.Xpo.DB.SortingDirection.Ascending)) };
			                        if (obj != null)
			                        {
			                            if (((XPView)obj).Count > 0)
			                                lVid.Properties.DataSource = SOLRILIAGlobal.oXpo.XPViewToDataTable((XPView)obj);
			                            else
			                                lVid.Properties.DataSource = (XPView)obj;
			                        }
			                        lVid.Properties.DisplayMember = "Kod";
			                        lVid.Properties.ValueMember = "Kod";
			                        LUE_VidColumns[0].Caption = "Код";
			                        LUE_VidColumns[1].Caption = "Наим-е";
			                        LUE_VidColumns[0].Width = 10;
			                        LUE_VidColumns[1].Width = 50;
			                        lVid.EditValue = ((set_KodRas)oXpo).vid.Kod;

			                        lKosgu.Properties.NullText = "";
			                        LookUpColumnInfoCollection LUE_KosguColumns = lKosgu.Properties.Columns;
			                        LUE_KosguColumns.Add(new LookUpColumnInfo("Kod", 0));
			                        LUE_KosguColumns.Add(new LookUpColumnInfo("Name", 0));
			                        obj = new XPView(session, typeof(set_KOSGU), "Kod;Name", filter) { Sorting = new SortingCollection(new SortProperty("Kod", DevExpress.Xpo.DB.SortingDirection.Ascending)) };
			                        if (obj != null)
			                        {
			                            if (((XPView)obj).Count > 0)
			                                lKosgu.Properties.DataSource = SOLRILIAGlobal.oXpo.XPViewToDataTable((XPView)obj);
			                            else
			                                lKosgu.Properties.DataSource = (XPView)obj;
			                        }
			                        lKosgu.Properties.DisplayMember = "Kod";
			                        lKosgu.Properties.ValueMember = "Kod";
			                        LUE_KosguColumns[0].Caption = "Код";
			                        LUE_KosguColumns[1].Caption = "Наим-е";
			                        LUE_KosguColumns[0].Width = 10;
			                        LUE_KosguColumns[1].Width = 50;
			                        // The kosgu and podvid references are preset only when they
			                        // exist, because a record may have been saved with either one
			                        // empty.
			                        if (((set_KodRas) oXpo).kosgu != null) 
                                        lKosgu.EditValue = ((set_KodRas) oXpo).kosgu.Kod;

			                        lPodvid.Properties.NullText = "";
			                        LookUpColumnInfoCollection LUE_PodvidColumns = lPodvid.Properties.Columns;
			                        LUE_PodvidColumns.Add(new LookUpColumnInfo("Kod", 0));
			                        LUE_PodvidColumns.Add(new LookUpColumnInfo("Name", 0));
			                        obj = new XPView(session, typeof(set_PVR), "Kod;Name", filter) { Sorting = new SortingCollection(new SortProperty("Kod", DevExpress.Xpo.DB.SortingDirection.Ascending)) };
			                        if (obj != null)
			                        {
			                            if (((XPView)obj).Count > 0)
			                                lPodvid.Properties.DataSource = SOLRILIAGlobal.oXpo.XPViewToDataTable((XPView)obj);
			                            else
			                                lPodvid.Properties.DataSource = (XPView)obj;
			                        }
			                        lPodvid.Properties.DisplayMember = "Kod";
			                        lPodvid.Properties.ValueMember = "Kod";
			                        LUE_PodvidColumns[0].Caption = "Код";
			                        LUE_PodvidColumns[1].Caption = "Наим-е";
			                        LUE_PodvidColumns[0].Width = 10;
			                        LUE_PodvidColumns[1].Width = 50;
                                    // With no podvid reference, the PVR lookup stays at its empty
                                    // NullText.
                                    if (((set_KodRas)oXpo).podvid != null)
                                        lPodvid.EditValue = ((set_KodRas)oXpo).podvid.Kod;
			                    }
			                    break;
			                }

                        // This write-back is shared by every edit variant. Values that the
                        // variant's case did not assign keep the defaults set at the top of the
                        // block.
                        txtName.Text = Name;
                        memoFullName.Text = FullName;
                        dateEditDateBegin.DateTime = dateBegin;
                        dateEditDateEnd.DateTime = dateEnd;
                        // Always assigns a bool, which btnSave_Click later unboxes from EditValue.
                        chkDefault.EditValue = fl_def;
                        // Turns the stored image number back into a picker position. For example,
                        // ImageIndex 5 with offset 2 selects entry 3, and an entry equal to the
                        // offset selects entry 0.
                        imgImageIndex.SelectedIndex = ImageIndex - _delta_image_index;
			            // Disconnects before the using block disposes the session.
			            session.Disconnect();
			        }
			    }
			    catch (Exception ex)
			    {
			        // Load errors are logged at debug level with message and stack trace, then
			        // shown. The form stays open with whatever had been filled before the failure.
			        SOLRILIAGlobal._logger.Debug(string.Format(@"{0}
                         {1}", ex.Message, ex.StackTrace));
			        XtraMessageBox.Show(ex.Message);
			    }
			}
            else
            {
                // Add path: the dates start at MinValue and MaxValue, and the default flag starts
                // unchecked.
                dateEditDateBegin.DateTime = dateBegin;
                dateEditDateEnd.DateTime = dateEnd;
                // Set explicitly so that btnSave_Click can unbox EditValue as bool for a new
                // record too.
                chkDefault.EditValue = false;
                // Only Spr_KodRas needs preparation for a new record. Its six lookups are filled
                // as on the edit path, but no value is preset.
                switch (_SprVaiant)
                {
                    case cls_App.SprVariants.Spr_KodRas:
                        // Same date window as on the edit path: rows valid on WorkDate, with empty
                        // dates treated as open.
                        string FilterSprKodra = "(begin_date<=? or IsNullOrEmpty(begin_date)) and (end_date>=? or IsNullOrEmpty(end_date))";
                        //формирую фильтр по датам
                        CriteriaOperator filter = CriteriaOperator.Parse(FilterSprKodra, SOLRILIAGlobal.oApp.WorkDate, SOLRILIAGlobal.oApp.WorkDate);

                        lGrbs.Properties.NullText = "";
                        LookUpColumnInfoCollection LUE_GrbsColumns = lGrbs.Properties.Columns;
                        LUE_GrbsColumns.Add(new LookUpColumnInfo("Kod", 0));
                        LUE_GrbsColumns.Add(new LookUpColumnInfo("Name", 0));
                        // Unlike the edit path, each lookup here opens and disposes its own
                        // session.
                        using (Session session = SOLRILIAGlobal.oXpo.Get_Session("", false))
                        {
                            // The inner braces only group the binding. The view is bound the same
                            // way as on the edit path.
                            Object obj = new XPView(session, typeof(set_GRBS), "Kod;Name", filter) { Sorting = new SortingCollection(new SortProperty("Kod", DevExpress.Xpo.DB.SortingDirection.Ascending)) };
                            {
                                if (obj != null)
                                {
                                    if (((XPView) obj).Count > 0)
                                        lGrbs.Properties.DataSource = SOLRILIAGlobal.oXpo.XPViewToDataTable((XPView) obj);
                                    else
                                        lGrbs.Properties.DataSource = (XPView) obj;
                                }
                            }
                            // Each per-lookup session is disconnected before it is disposed.
                            session.Disconnect();
                        }
                        lGrbs.Properties.DisplayMember = "Kod";
                        lGrbs.Properties.ValueMember = "Kod";
                        LUE_GrbsColumns[0].Caption = "Код";
                        LUE_GrbsColumns[1].Caption = "Наим-е";
                        LUE_GrbsColumns[0].Width = 10;
                        LUE_GrbsColumns[1].Width = 50;

                        lRasd.Properties.NullText = "";
                        LookUpColumnInfoCollection LUE_RasdColumns = lRasd.Properties.Columns;
                        LUE_RasdColumns.Add(new LookUpColumnInfo("Kod", 0));
                        LUE_RasdColumns.Add(new LookUpColumnInfo("Name", 0));
                        // Section lookup, bound from set_FKR in a separate session.
                        using (Session session = SOLRILIAGlobal.oXpo.Get_Session("", false))
                        {
                            Object obj = new XPView(session, typeof(set_FKR), "Kod;Name", filter) { Sorting = new SortingCollection(new SortProperty("Kod", DevExpress.Xpo.DB.SortingDirection.Ascending)) };
                            if (obj != null)
                            {
                                if (((XPView)obj).Count > 0)
                                    lRasd.Properties.DataSource = SOLRILIAGlobal.oXpo.XPViewToDataTable((XPView)obj);
                                else
                                    lRasd.Properties.DataSource = (XPView)obj;
                            }
                            session.Disconnect();
                        }
                        lRasd.Properties.DisplayMember = "Kod";
                        lRasd.Properties.ValueMember = "Kod";
                        LUE_RasdColumns[0].Caption = "Код";
                        LUE_RasdColumns[1].Caption = "Наим-е";
                        LUE_RasdColumns[0].Width = 10;
                        LUE_RasdColumns[1].Width = 50;

                        lCsr.Properties.NullText = "";
                        LookUpColumnInfoCollection LUE_CsrColumns = lCsr.Properties.Columns;
                        LUE_CsrColumns.Add(new LookUpColumnInfo("Kod", 0));
                        LUE_CsrColumns.Add(new LookUpColumnInfo("Name", 0));
                        using (Session session = SOLRILIAGlobal.oXpo.Get_Session("", false))
                        {
                            Object obj = new XPView(session, typeof(set_KCSR), "Kod;Name", filter) { Sorting = new SortingCollection(new SortProperty("Kod", DevExpress.Xpo.DB.SortingDirection.Ascending)) };
                            if (obj != null)
                            {
                                if (((XPView)obj).Count > 0)
                                    lCsr.Properties.DataSource = SOLRILIAGlobal.oXpo.XPViewToDataTable((XPView)obj);
                                else
                                    lCsr.Properties.DataSource = (XPView)obj;
                            }
                            session.Disconnect();
                        }
                        lCsr.Properties.DisplayMember = "Kod";
                        lCsr.Properties.ValueMember = "Kod";
                        LUE_CsrColumns[0].Caption = "Код";
                        LUE_CsrColumns[1].Caption = "Наим-е";
                        // The CSR column is wider here too, 25 against 10, for the 7- or
                        // 10-character codes.
                        LUE_CsrColumns[0].Width = 25;
                        LUE_CsrColumns[1].Width = 50;

                        lVid.Properties.NullText = "";
                        LookUpColumnInfoCollection LUE_VidColumns = lVid.Properties.Columns;
                        LUE_VidColumns.Add(new LookUpColumnInfo("Kod", 0));
                        LUE_VidColumns.Add(new LookUpColumnInfo("Name", 0));
                        using (Session session = SOLRILIAGlobal.oXpo.Get_Session("", false))
                        {
                            Object obj = new XPView(session, typeof(set_KVR), "Kod;Name", filter) { Sorting = new SortingCollection(new SortProperty("Kod", DevExpress.Xpo.DB.SortingDirection.Ascending)) };
                            if (obj != null)
                            {
                                if (((XPView)obj).Count > 0)
                                    lVid.Properties.DataSource = SOLRILIAGlobal.oXpo.XPViewToDataTable((XPView)obj);
                                else
                                    lVid.Properties.DataSource = (XPView)obj;
                            }
                            session.Disconnect();
                        }
                        lVid.Properties.DisplayMember = "Kod";
                        lVid.Properties.ValueMember = "Kod";
                        LUE_VidColumns[0].Caption = "Код";
                        LUE_VidColumns[1].Caption = "Наим-е";
                        LUE_VidColumns[0].Width = 10;
                        LUE_VidColumns[1].Width = 50;

                        // From 2016 on, the KOSGU lookup may stay empty, since btnSave_Click
                        // requires it only for working years up to 2015.
                        lKosgu.Properties.NullText = "";
                        LookUpColumnInfoCollection LUE_KosguColumns = lKosgu.Properties.Columns;
                        LUE_KosguColumns.Add(new LookUpColumnInfo("Kod", 0));
                        LUE_KosguColumns.Add(new LookUpColumnInfo("Name", 0));
                        using (Session session = SOLRILIAGlobal.oXpo.Get_Session("", false))
                        {
                            Object obj = new XPView(session, typeof(set_KOSGU), "Kod;Name", filter) { Sorting = new SortingCollection(new SortProperty("Kod", DevExpress.Xpo.DB.SortingDirection.Ascending)) };
                            if (obj != null)
                            {
                                if (((XPView)obj).Count > 0)
                                    lKosgu.Properties.DataSource = SOLRILIAGlobal.oXpo.XPViewToDataTable((XPView)obj);
                                else
                                    lKosgu.Properties.DataSource = (XPView)obj;
                            }
                            session.Disconnect();
                        }
                        lKosgu.Properties.DisplayMember = "Kod";
                        lKosgu.Properties.ValueMember = "Kod";
                        LUE_KosguColumns[0].Caption = "Код";
                        LUE_KosguColumns[1].Caption = "Наим-е";
                        LUE_KosguColumns[0].Width = 10;
                        LUE_KosguColumns[1].Width = 50;

                        lPodvid.Properties.NullText = "";
                        LookUpColumnInfoCollection LUE_PodvidColumns = lPodvid.Properties.Columns;
                        LUE_PodvidColumns.Add(new LookUpColumnInfo("Kod", 0));
                        LUE_PodvidColumns.Add(new LookUpColumnInfo("Name", 0));
                        // The PVR lookup may always stay empty. An empty value is saved as a null
                        // podvid reference.
                        using (Session session = SOLRILIAGlobal.oXpo.Get_Session("", false))
                        {
                            Object obj = new XPView(session, typeof(set_PVR), "Kod;Name", filter) { Sorting = new SortingCollection(new SortProperty("Kod", DevExpress.Xpo.DB.SortingDirection.Ascending)) };
                            if (obj != null)
                            {
                                if (((XPView)obj).Count > 0)
                                    lPodvid.Properties.DataSource = SOLRILIAGlobal.oXpo.XPViewToDataTable((XPView)obj);
                                else
                                    lPodvid.Properties.DataSource = (XPView)obj;
                            }
                            session.Disconnect();
                        }
                        lPodvid.Properties.DisplayMember = "Kod";
                        lPodvid.Properties.ValueMember = "Kod";
                        LUE_PodvidColumns[0].Caption = "Код";
                        LUE_PodvidColumns[1].Caption = "Наим-е";
                        LUE_PodvidColumns[0].Width = 10;
                        LUE_PodvidColumns[1].Width = 50;
                        // Every other variant needs no lookup preparation for a new record.
                        break;
                }
            }
		}

		/// <summary>
		/// Saves the dialog contents for the current variant inside one session. A validation
		/// failure shows a message, usually focuses the offending editor, and returns. The return
		/// disposes the session, leaves FlagOK false and keeps the form open. Otherwise the record
		/// is saved, _iId takes its Oid, FlagOK is set and the form closes.
		/// </summary>
		private void btnSave_Click(object sender, EventArgs e)
		{
		    try
		    {
                // Each validation branch sets it just before it returns.
                bool flag = false;
                // A new session, separate from those used in Load, so the record is fetched again
                // by _iId.
                using (Session session = SOLRILIAGlobal.oXpo.Get_Session("", false))
		        {	
                    // Enumeration variants are written by member name against _Type. The typed
                    // variants follow in the switch below.
                    if (_FlagSprEnumeration)
                    {
                        XPObject oXpo;
			            // The edit case reloads from the data store, like Load does. A null result
			            // skips the write, yet the form still closes as if the save had succeeded.
			            if (_iId != -1)
			                oXpo = (XPObject)session.GetObjectByKey(_Type, _iId, true);
			            else
			            {
			                // A new object is created through the class info of _Type in this
			                // session and bound to it.
			                oXpo = (XPObject)session.GetClassInfo(_Type).CreateNewObject(session);
                            // The ownership and context members are copied from ParametersObject.
                            // They are set only on creation, never on edit.
                            oXpo.SetMemberValue("Group", _ParametersObject.GetMemberValue("Group"));
                            oXpo.SetMemberValue("Org", _ParametersObject.GetMemberValue("Org"));
                            oXpo.SetMemberValue("Task", _ParametersObject.GetMemberValue("Task"));
                            oXpo.SetMemberValue("User", _ParametersObject.GetMemberValue("User"));
                            oXpo.SetMemberValue("Year", _ParametersObject.GetMemberValue("Year"));
			            }

			            // The enumeration path writes the values only when an object was found or
			            // created.
			            if (oXpo != null)
			            {
			                // Members are set by name. The period group is hidden for enumeration
			                // variants, so the dates written are those Load placed in the editors.
			                oXpo.SetMemberValue("Name", txtName.Text);
			                oXpo.SetMemberValue("FullName", memoFullName.Text);
			                oXpo.SetMemberValue("date_begin", dateEditDateBegin.DateTime);
			                oXpo.SetMemberValue("date_end", dateEditDateEnd.DateTime);
			                // EditValue is unboxed to bool. Load assigns a bool on both paths, so
			                // the cast holds unless the checkbox is cleared to null.
			                oXpo.SetMemberValue("fl_def", (bool)chkDefault.EditValue);
                            // Reverses Load's mapping: picker entry 2 with offset 3 stores
                            // ImageIndex 5.
                            oXpo.SetMemberValue("ImageIndex", imgImageIndex.SelectedIndex + _delta_image_index);
                            // When this record is marked as default, another marked record in the
                            // same Group is found and cleared.
                            if ((bool)oXpo.GetMemberValue("fl_def"))
			                {
			                    // Oid != _iId excludes the record itself. For a new record _iId is
			                    // -1, so any marked record of the Group matches. The false
			                    // argument leaves deleted objects out of the search.
			                    XPObject oXpo_Def = (XPObject)session.FindObject(
			                        _Type,
			                        new GroupOperator(GroupOperatorType.And, 
			                            new BinaryOperator("Group", oXpo.GetMemberValue("Group")),
			                            new BinaryOperator("fl_def", true),
			                            new BinaryOperator("Oid", _iId, BinaryOperatorType.NotEqual)),
			                        false);
			                    // FindObject returns one match, and that record alone is cleared
			                    // in this save.
			                    if (oXpo_Def != null)
			                    {
			                        oXpo_Def.SetMemberValue("fl_def", false);
			                        // The previous default is saved before the current record.
			                        oXpo_Def.Save();
			                    }
			                }
			                // Saves to the data store through this session.
			                oXpo.Save();
			                // The Oid is read after Save, so a new record's key is already
			                // assigned. Id returns it from now on.
			                _iId = oXpo.Oid;
			            }
                    }
                    else
			        {
                        // The typed variants each fetch or create their own class, validate where
                        // needed and save.
                        switch (_SprVaiant)
                        {
                            // The Dogovor and Kontragent cases share one shape: create or fetch,
                            // copy the four editor values, keep a single default per organization,
                            // then save.
                            case cls_App.SprVariants.Spr_CategoryDogovor:
			                    {
			                        set_CategoryDogovor oXpo;
			                        if (_iId != -1)
			                            oXpo = session.GetObjectByKey<set_CategoryDogovor>(_iId);
			                        else
			                        {
			                            // A new object is bound to this session.
			                            oXpo = new set_CategoryDogovor(session);
                                        // A new record gets a fresh GUID string as g_id.
                                        // Classifier duplicate checks elsewhere compare g_id to
                                        // exclude the record itself.
                                        oXpo.g_id = Guid.NewGuid().ToString();
			                            // The organization comes from GetOrgBySession for this
			                            // session and is also the scope of the default-flag check
			                            // below.
			                            oXpo.Org = SOLRILIAGlobal.oXpo.GetOrgBySession(session);
			                        }

			                        if (oXpo != null)
			                        {
			                            oXpo.Name = txtName.Text;
			                            oXpo.FullName = memoFullName.Text;
			                            oXpo.fl_def = (bool)chkDefault.EditValue;
			                            oXpo.ImageIndex = imgImageIndex.SelectedIndex + _delta_image_index;
			                            // Here the default flag is kept unique per Org rather than
			                            // per Group: another marked record of the same
			                            // organization with a different Oid is cleared.
			                            if (oXpo.fl_def)
			                            {
			                                // For a new record the -1 in the Oid test matches
			                                // nothing, so any marked record of the organization is
			                                // cleared.
			                                set_CategoryDogovor oXpo_Def = session.FindObject<set_CategoryDogovor>(
                                                new GroupOperator(GroupOperatorType.And,
														new BinaryOperator("fl_def", true),
														new BinaryOperator("Oid", _iId, BinaryOperatorType.NotEqual),
														new BinaryOperator("Org", SOLRILIAGlobal.oXpo.GetOrgBySession(session))));
			                                if (oXpo_Def != null)
			                                {
			                                    oXpo_Def.fl_def = false;
			                                    oXpo_Def.Save();
			                                }
			                            }
			                            oXpo.Save();
			                            _iId = oXpo.Oid;
			                        }
			                    }
			                    break;
			                // Same flow as Spr_CategoryDogovor, applied to set_TypeDogovor.
			                case cls_App.SprVariants.Spr_TypeDogovor:
			                    {
			                        set_TypeDogovor oXpo;
			                        if (_iId != -1)
			                            oXpo = session.GetObjectByKey<set_TypeDogovor>(_iId);
			                        else
			                        {
			                            oXpo = new set_TypeDogovor(session);
			                            oXpo.g_id = Guid.NewGuid().ToString();
			                            oXpo.Org = SOLRILIAGlobal.oXpo.GetOrgBySession(session);
			                        }

			                        if (oXpo != null)
			                        {
			                            oXpo.Name = txtName.Text;
			                            oXpo.FullName = memoFullName.Text;
			                            oXpo.fl_def = (bool)chkDefault.EditValue;
                                        oXpo.ImageIndex = imgImageIndex.SelectedIndex + _delta_image_index;
			                            if (oXpo.fl_def)
			                            {
			                                set_TypeDogovor oXpo_Def = session.FindObject<set_TypeDogovor>(
			                                    new GroupOperator(GroupOperatorType.And,
			                                    new BinaryOperator("fl_def", true),
			                                    new BinaryOperator("Oid", _iId, BinaryOperatorType.NotEqual),
			                                    new BinaryOperator("Org", SOLRILIAGlobal.oXpo.GetOrgBySession(session))));
			                                if (oXpo_Def != null)
			                                {
			                                    oXpo_Def.fl_def = false;
			                                    oXpo_Def.Save();
			                                }
			                            }
			                            oXpo.Save();
			                            _iId = oXpo.Oid;
			                        }
			                    }
			                    break;
			                // Same flow, with the new object's g_id and Org set in an object
			                // initializer.
			                case cls_App.SprVariants.Spr_CategoryKontragent:
			                    {
			                        set_CategoryKontragent oXpo;
			                        if (_iId != -1)
			                            oXpo = session.GetObjectByKey<set_CategoryKontragent>(_iId);
			                        else
                                        oXpo = new set_CategoryKontragent(session) { g_id	= Guid.NewGuid().ToString(), Org		= SOLRILIAGlobal.oXpo.GetOrgBySession(session)};

			                        if (oXpo != null)
			                        {
			                            oXpo.Name = txtName.Text;
			                            oXpo.FullName = memoFullName.Text;
			                            oXpo.fl_def = (bool) chkDefault.EditValue;
                                        oXpo.ImageIndex     = imgImageIndex.SelectedIndex + _delta_image_index;
			                            if (oXpo.fl_def)
			                            {
			                                set_CategoryKontragent oXpo_Def = session.FindObject<set_CategoryKontragent>(
			                                    new GroupOperator(GroupOperatorType.And, 
			                                    new BinaryOperator("fl_def", true),
			                                    new BinaryOperator("Oid", _iId, BinaryOperatorType.NotEqual),
			                                    new BinaryOperator("Org", SOLRILIAGlobal.oXpo.GetOrgBySession(session))));
			                                if (oXpo_Def != null)
			                                {
			                                    oXpo_Def.fl_def = false;
			                                    oXpo_Def.Save();
			                                }
			                            }
			                            oXpo.Save();
			                            _iId = oXpo.Oid;
			                        }
			                    }
			                    break;
			                // Same flow for set_TypeKontragent.
			                case cls_App.SprVariants.Spr_TypeKontragent:
			                    {
			                        set_TypeKontragent oXpo;
			                        if (_iId != -1)
			                            oXpo = session.GetObjectByKey<set_TypeKontragent>(_iId);
			                        else
			                            oXpo = new set_TypeKontragent(session){g_id = Guid.NewGuid().ToString(), Org = SOLRILIAGlobal.oXpo.GetOrgBySession(session)};

			                        if (oXpo != null)
			                        {
			                            oXpo.Name       = txtName.Text;
			                            oXpo.FullName   = memoFullName.Text;
			                            oXpo.fl_def     = (bool)chkDefault.EditValue;
                                        oXpo.ImageIndex = imgImageIndex.SelectedIndex + _delta_image_index;
			                            if (oXpo.fl_def)
			                            {
			                                set_TypeKontragent oXpo_Def = session.FindObject<set_TypeKontragent>(
			                                    new GroupOperator(GroupOperatorType.And,
			                                    new BinaryOperator("fl_def", true),
			                                    new BinaryOperator("Oid", _iId, BinaryOperatorType.NotEqual),
			                                    new BinaryOperator("Org", SOLRILIAGlobal.oXpo.GetOrgBySession(session))));
			                                if (oXpo_Def != null)
			                                {
			                                    oXpo_Def.fl_def = false;
			                                    oXpo_Def.Save();
			                                }
			                            }
			                            oXpo.Save();
			                            _iId = oXpo.Oid;
			                        }
			                    }
			                    break;
			                // Classifier records: a new one gets only a g_id and no Org. The code
			                // is validated, two duplicate checks run, and the fields are then
			                // written.
			                case cls_App.SprVariants.Spr_KVR:
			                    {
			                        set_KVR oXpo;
			                        if (_iId != -1)
			                            oXpo = session.GetObjectByKey<set_KVR>(_iId);
			                        else
                                        oXpo = new set_KVR(session) { g_id = Guid.NewGuid().ToString() };

			                        // For the classifiers, validation runs only when the object
			                        // exists. A failed lookup by Oid skips straight past the save.
			                        if (oXpo != null)
			                        {
			                            int KOD_KVR;
			                            // The trimmed code must be exactly three characters long
			                            // and parse as Int32. For example, "244" passes, while
			                            // "24" and "24a" fail.
			                            if ((txtName.Text.Trim().Length != 3) || (!Int32.TryParse(txtName.Text.Trim(), out KOD_KVR)))
			                            {
			                                // Every rejection in the classifier cases shows a
			                                // message, focuses txtName and selects its text, then
			                                // returns before Save, so nothing is written.
			                                XtraMessageBox.Show("Код должен состоять из 3 цифр", " Информация", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
			                                flag = true;
			                                txtName.Focus();
			                                txtName.Select(0, txtName.Text.Length);
			                                return;
			                            }
			                            // First duplicate check: a record with the same trimmed
			                            // code and name, and with equal or empty begin and end
			                            // dates, counts as an existing identical entry.
			                            if (session.FindObject<set_KVR>(
			                                new GroupOperator(GroupOperatorType.And,
                                                    CriteriaOperator.Parse("(Kod = ? and Name = ? and (begin_date=? or IsNullOrEmpty(begin_date))and (end_date=? or IsNullOrEmpty(end_date)))", txtName.Text.Trim(), memoFullName.Text.Trim(), dateEditDateBegin.DateTime, dateEditDateEnd.DateTime)
                                                    ), false) == null)
			                            {
			                                // Second check: any other record with this code blocks
			                                // the save. Records are told apart by g_id, so an
			                                // edited record keeps its own code and still passes.
			                                if (session.FindObject<set_KVR>(
			                                    new GroupOperator(GroupOperatorType.And,
			                                        CriteriaOperator.Parse("(Kod = ? and g_id !=?)", txtName.Text.Trim(), oXpo.g_id)
			                                        ), false) == null)
			                                {
                                                // Stored trimmed, the same text the checks compared.
                                                oXpo.Kod        = txtName.Text.Trim();
                                                oXpo.Name       = memoFullName.Text.Trim();
                                                oXpo.begin_date = dateEditDateBegin.DateTime;
                                                // An empty end-date editor gives MinValue, which is
                                                // stored as MaxValue so the record stays open-ended.
                                                // The begin date is stored as it is, even when it is
                                                // MinValue.
                                                if (dateEditDateEnd.DateTime != DateTime.MinValue)
                                                    oXpo.end_date = dateEditDateEnd.DateTime;
                                                else
                                                    oXpo.end_date = DateTime.MaxValue;
			                                    // Classifier records always get ImageIndex 3 and
			                                    // fl_imp false, whatever the picker shows.
			                                    oXpo.ImageIndex = 3;
                                                oXpo.fl_imp = false;
			                                    // Saved only after both duplicate checks pass.
			                                    oXpo.Save();
			                                    _iId = oXpo.Oid;
			                                }
			                                else
			                                {
			                                    XtraMessageBox.Show("Запись с данным кодом уже существует", " Информация", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
			                                    flag = true;
			                                    txtName.Focus();
			                                    txtName.Select(0, txtName.Text.Length);
			                                    return;
			                                }
			                            }
			                            else
			                            {
			                                XtraMessageBox.Show("Такая запись уже существует", " Информация", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
			                                flag = true;
			                                txtName.Focus();
			                                txtName.Select(0, txtName.Text.Length);
			                                return;
			                            }
			                        }
			                    }
			                    break;
			                // Spr_FKR follows the Spr_KVR flow but needs a four-character numeric
			                // code, for example "0104".
			                case cls_App.SprVariants.Spr_FKR:
			                    {
			                        set_FKR oXpo;
			                        if (_iId != -1)
			                            oXpo = session.GetObjectByKey<set_FKR>(_iId);
			                        else
                                        oXpo = new set_FKR(session) { g_id = Guid.NewGuid().ToString() };

			                        if (oXpo != null)
			                        {
			                            int KOD_FKR;
			                            // The check is on trimmed length and Int32 parsing, so
			                            // leading zeros as in "0104" are kept in the stored text.
			                            if ((txtName.Text.Trim().Length != 4) || (!Int32.TryParse(txtName.Text.Trim(),out KOD_FKR)))
			                            {
			                                XtraMessageBox.Show("Код должен состоять из 4 цифр", " Информация", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
			                                flag = true;
			                                txtName.Focus();
			                                txtName.Select(0, txtName.Text.Length);
			                                return;
			                            }
			                            if (session.FindObject<set_FKR>(
			                                new GroupOperator(GroupOperatorType.And,
                                                    CriteriaOperator.Parse("(Kod = ? and Name = ? and (begin_date=? or IsNullOrEmpty(begin_date))and (end_date=? or IsNullOrEmpty(begin_date)))", 
                                                    txtName.Text.Trim(), 
                                                    memoFullName.Text.Trim(), 
                                                    dateEditDateBegin.DateTime, 
                                                    dateEditDateEnd.DateTime)))
                                                     == null)
			                            {
			                                if (session.FindObject<set_FKR>(
			                                    new GroupOperator(GroupOperatorType.And,
			                                        CriteriaOperator.Parse("(Kod = ? and g_id !=?)", txtName.Text.Trim(), oXpo.g_id)
			                                        ), false) == null)
			                                {
			                                    oXpo.Kod        = txtName.Text.Trim();
			                                    oXpo.Name       = memoFullName.Text.Trim();
			                                    oXpo.begin_date = dateEditDateBegin.DateTime;
			                                    if (dateEditDateEnd.DateTime != DateTime.MinValue)
			                                        oXpo.end_date = dateEditDateEnd.DateTime;
			                                    else
			                                        oXpo.end_date = DateTime.MaxValue;
			                                    oXpo.ImageIndex = 3;
			                                    oXpo.fl_imp = false;
			                                    oXpo.Save();
			                                    _iId = oXpo.Oid;
			                                }
			                                else
			                                {
			                                    XtraMessageBox.Show("Запись с данным кодом уже существует", " Информация", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
			                                    flag = true;
			                                    txtName.Focus();
			                                    txtName.Select(0, txtName.Text.Length);
			                                    return;
			                                }
			                            }
			                            else
			                            {
			                                XtraMessageBox.Show("Такая запись уже существует", " Информация", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
			                                flag = true;
			                                txtName.Focus();
			                                txtName.Select(0, txtName.Text.Length);
			                                return;
			                            }
			                        }
			                    }
			                    break;
			                // Spr_GRBS follows the Spr_KVR flow with a three-character numeric
			                // code.
			                case cls_App.SprVariants.Spr_GRBS:
			                    {
			                        set_GRBS oXpo;
			                        if (_iId != -1)
			                            oXpo = session.GetObjectByKey<set_GRBS>(_iId);
			                        else
                                        oXpo = new set_GRBS(session) { g_id = Guid.NewGuid().ToString() };

			                        if (oXpo != null)
			                        {
			                            int KOD_GRBS;
			                            // The same three-character numeric rule as Spr_KVR.
			                            if ((txtName.Text.Trim().Length != 3) || (!Int32.TryParse(txtName.Text.Trim(), out KOD_GRBS)))
			                            {
			                                XtraMessageBox.Show("Код должен состоять из 3 цифр", " Информация", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
			                                flag = true;
			                                txtName.Focus();
			                                txtName.Select(0, txtName.Text.Length);
			                                return;
			                            }
			                            if (session.FindObject<set_GRBS>(
			                                new GroupOperator(GroupOperatorType.And,
                                                    CriteriaOperator.Parse("(Kod = ? and Name = ? and (begin_date=? or IsNullOrEmpty(begin_date))and (end_date=? or IsNullOrEmpty(begin_date)))",
                                                    txtName.Text.Trim(),
                                                    memoFullName.Text.Trim(),
                                                    dateEditDateBegin.DateTime,
                                                    dateEditDateEnd.DateTime)))
                                                     == null)
			                            {
			                                if (session.FindObject<set_GRBS>(
			                                    new GroupOperator(GroupOperatorType.And,
			                                        CriteriaOperator.Parse("(Kod = ? and g_id !=?)", txtName.Text.Trim(), oXpo.g_id)
			                                        ), false) == null)
			                                {
			                                    oXpo.Kod        = txtName.Text.Trim();
			                                    oXpo.Name       = memoFullName.Text.Trim();
			                                    oXpo.begin_date = dateEditDateBegin.DateTime;
			                                    if (dateEditDateEnd.DateTime != DateTime.MinValue)
			                                        oXpo.end_date = dateEditDateEnd.DateTime;
			                                    else
			                                        oXpo.end_date = DateTime.MaxValue;
			                                    oXpo.ImageIndex = 3;
			                                    oXpo.fl_imp = false;
			                                    oXpo.Save();
			                                    _iId = oXpo.Oid;
			                                }
			                                else
			                                {
			                                    XtraMessageBox.Show("Запись с данным кодом уже существует", " Информация", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
			                                    flag = true;
			                                    txtName.Focus();
			                                    txtName.Select(0, txtName.Text.Length);
			                                    return;
			                                }
			                            }
			                            else
			                            {
			                                XtraMessageBox.Show("Такая запись уже существует", " Информация", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
			                                flag = true;
			                                txtName.Focus();
			                                txtName.Select(0, txtName.Text.Length);
			                                return;
			                            }
			                        }
			                    }
			                    break;
			                // Spr_KCSR checks the code before fetching the object. The required
			                // length depends on the application's working year, and the characters
			                // need not be digits.
			                case cls_App.SprVariants.Spr_KCSR:
			                    {
			                        //проверка символов до 1 января 2016
			                        if ((SOLRILIAGlobal.oApp.WorkDate.Year < 2016) && (txtName.Text.Trim().Length != 7))
			                        {
			                            // With WorkDate in 2015, a 10-character code is rejected
			                            // here. With WorkDate in 2016, the same code passes on to
			                            // the duplicate checks.
			                            XtraMessageBox.Show("Код должен состоять из 7 символов", " Информация", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
			                            txtName.Focus();
			                            txtName.Select(0, txtName.Text.Length);
			                            return;
			                        }
			                        //проверка символов с 1 января 2016
			                        if ((SOLRILIAGlobal.oApp.WorkDate.Year >= 2016) && (txtName.Text.Trim().Length != 10))
			                        {
			                            // Unlike the other classifier rejections, these two length
			                            // rejections do not set flag. They return the same way,
			                            // though.
			                            XtraMessageBox.Show("Код должен состоять из 10 символов", " Информация", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
			                            txtName.Focus();
			                            txtName.Select(0, txtName.Text.Length);
			                            return;
			                        }
			                        // The object is fetched or created only after the length
			                        // passes. The duplicate checks and field writes then match the
			                        // other classifiers.
			                        set_KCSR oXpo;
			                        if (_iId != -1)
			                            oXpo = session.GetObjectByKey<set_KCSR>(_iId);
			                        else
                                        oXpo = new set_KCSR(session) { g_id = Guid.NewGuid().ToString() };

			                        if (oXpo != null)
			                        {
			                            // Same exact-match duplicate check as the other
			                            // classifiers, with the trimmed code and name.
			                            if (session.FindObject<set_KCSR>(
			                                new GroupOperator(GroupOperatorType.And,
                                                    CriteriaOperator.Parse("(Kod = ? and Name = ? and (begin_date=? or IsNullOrEmpty(begin_date))and (end_date=? or IsNullOrEmpty(begin_date)))",
                                                    txtName.Text.Trim(),
                                                    memoFullName.Text.Trim(),
                                                    dateEditDateBegin.DateTime,
                                                    dateEditDateEnd.DateTime)))
                                                     == null)
			                            {
			                                // Same g_id-based code uniqueness check as the other
			                                // classifiers.
			                                if (session.FindObject<set_KCSR>(
			                                    new GroupOperator(GroupOperatorType.And,
			                                        CriteriaOperator.Parse("(Kod = ? and g_id !=?)", txtName.Text.Trim(), oXpo.g_id)
			                                        ), false) == null)
			                                {
			                                    oXpo.Kod        = txtName.Text.Trim();
			                                    oXpo.Name       = memoFullName.Text.Trim();
			                                    oXpo.begin_date = dateEditDateBegin.DateTime;
			                                    if (dateEditDateEnd.DateTime != DateTime.MinValue)
			                                        oXpo.end_date = dateEditDateEnd.DateTime;
			                                    else
			                                        oXpo.end_date = DateTime.MaxValue;
			                                    oXpo.ImageIndex = 3;
			                                    oXpo.fl_imp = false;
			                                    oXpo.Save();
			                                    _iId = oXpo.Oid;
			                                }
			                                else
			                                {
			                                    XtraMessageBox.Show("Запись с данным кодом уже существует", " Информация", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
			                                    flag = true;
			                                    txtName.Focus();
			                                    txtName.Select(0, txtName.Text.Length);
			                                    return;
			                                }
			                            }
			                            else
			                            {
			                                XtraMessageBox.Show("Такая запись уже существует", " Информация", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
			                                flag = true;
			                                txtName.Focus();
			                                txtName.Select(0, txtName.Text.Length);
			                                return;
			                            }
			                        }
			                    }
			                    break;
			                // Spr_KOSGU follows the Spr_KVR flow with a three-character numeric
			                // code.
			                case cls_App.SprVariants.Spr_KOSGU:
			                    {
			                        set_KOSGU oXpo;
			                        if (_iId != -1)
			                            oXpo = session.GetObjectByKey<set_KOSGU>(_iId);
			                        else
                                        oXpo = new set_KOSGU(session) { g_id = Guid.NewGuid().ToString() };

			                        if (oXpo != null)
			                        {
			                            int KOD_KOSGU;
			                            // Same three-character numeric rule.
			                            if ((txtName.Text.Trim().Length != 3) || (!Int32.TryParse(txtName.Text.Trim(), out KOD_KOSGU)))
			                            {
			                                XtraMessageBox.Show("Код должен состоять из 3 цифр", " Информация", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
			                                flag = true;
			                                txtName.Focus();
			                                txtName.Select(0, txtName.Text.Length);
			                                return;
			                            }
			                            if (session.FindObject<set_KOSGU>(
			                                new GroupOperator(GroupOperatorType.And,
                                                    CriteriaOperator.Parse("(Kod = ? and Name = ? and (begin_date=? or IsNullOrEmpty(begin_date))and (end_date=? or IsNullOrEmpty(begin_date)))", 
                                                        txtName.Text.Trim(), 
                                                        memoFullName.Text.Trim(), 
                                                        dateEditDateBegin.DateTime, 
                                                        dateEditDateEnd.DateTime))) 
                                                    == null)
			                            {
			                                if (session.FindObject<set_KOSGU>(
			                                    new GroupOperator(GroupOperatorType.And,
			                                        CriteriaOperator.Parse("(Kod = ? and g_id !=?)", txtName.Text.Trim(), oXpo.g_id)
			                                        ), false) == null)
			                                {
			                                    oXpo.Kod        = txtName.Text.Trim();
			                                    oXpo.Name       = memoFullName.Text.Trim();
			                                    oXpo.begin_date = dateEditDateBegin.DateTime;
			                                    if (dateEditDateEnd.DateTime != DateTime.MinValue)
			                                        oXpo.end_date = dateEditDateEnd.DateTime;
			                                    else
			                                        oXpo.end_date = DateTime.MaxValue;
			                                    oXpo.ImageIndex = 3;
			                                    oXpo.fl_imp = false;
			                                    oXpo.Save();
			                                    _iId = oXpo.Oid;
			                                }
			                                else
			                                {
			                                    XtraMessageBox.Show("Запись с данным кодом уже существует", " Информация", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
			                                    flag = true;
			                                    txtName.Focus();
			                                    txtName.Select(0, txtName.Text.Length);
			                                    return;
			                                }
			                            }
			                            else
			                            {
			                                XtraMessageBox.Show("Такая запись уже существует", " Информация", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
			                                flag = true;
			                                txtName.Focus();
			                                txtName.Select(0, txtName.Text.Length);
			                                return;
			                            }
			                        }
			                    }
			                    break;
			                // Spr_PeriodZak has only a name. A new record gets a g_id, the
			                // session's organization and an empty id_site.
			                case cls_App.SprVariants.Spr_PeriodZak:
			                    {
			                        // No length or format rule applies; only name uniqueness is
			                        // checked.
			                        set_PeriodZak oXpo;
			                        if (_iId != -1)
			                            oXpo = session.GetObjectByKey<set_PeriodZak>(_iId);
			                        else
			                            oXpo = new set_PeriodZak(session) { g_id = Guid.NewGuid().ToString(),
                                            Org = SOLRILIAGlobal.oXpo.GetOrgBySession(session),
                                            id_site = ""};


			                        // The name is written only when an object was found or
			                        // created.
			                        if (oXpo != null)
			                        {
			                            // The trimmed name must be unique among records with a
			                            // different g_id, so renaming a record to its own name
			                            // passes.
			                            if (session.FindObject<set_PeriodZak>(
			                                CriteriaOperator.Parse("name==? and g_id!=?",
			                                        txtName.Text.Trim(),
			                                        oXpo.g_id)) 
			                                    == null)
			                            {
			                                // Stored trimmed. No other field is written for this
			                                // variant.
			                                oXpo.name = txtName.Text.Trim();
			                                oXpo.Save();
			                                _iId = oXpo.Oid;
			                            }
			                            else
			                            {
			                                XtraMessageBox.Show("Такая запись уже существует", " Информация", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
			                                flag = true;
			                                txtName.Focus();
			                                txtName.Select(0, txtName.Text.Length);
			                                return;
			                            }


			                        }
			                    }
			                    break;
                            // Spr_PVR follows the Spr_KVR flow with a three-character numeric
                            // code.
                            case cls_App.SprVariants.Spr_PVR:
                                {
			                        set_PVR oXpo;
			                        if (_iId != -1)
			                            oXpo = session.GetObjectByKey<set_PVR>(_iId);
			                        else
                                        oXpo = new set_PVR(session) { g_id = Guid.NewGuid().ToString() };

			                        if (oXpo != null)
			                        {
			                            int KOD_KOSGU;
			                            // Same three-character numeric rule as the other
			                            // classifiers.
			                            if ((txtName.Text.Trim().Length != 3) || (!Int32.TryParse(txtName.Text.Trim(), out KOD_KOSGU)))
			                            {
			                                XtraMessageBox.Show("Код должен состоять из 3 цифр", " Информация", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
			                                flag = true;
			                                txtName.Focus();
			                                txtName.Select(0, txtName.Text.Length);
			                                return;
			                            }
			                            if (session.FindObject<set_PVR>(
			                                new GroupOperator(GroupOperatorType.And,
                                                    CriteriaOperator.Parse("(Kod = ? and Name = ? and (begin_date=? or IsNullOrEmpty(begin_date))and (end_date=? or IsNullOrEmpty(end_date)))",
                                                        txtName.Text.Trim(),
                                                        memoFullName.Text.Trim(),
                                                        dateEditDateBegin.DateTime,
                                                        dateEditDateEnd.DateTime)))
			                                    == null)
			                            {
			                                if (session.FindObject<set_PVR>(
			                                    new GroupOperator(GroupOperatorType.And,
			                                        CriteriaOperator.Parse("(Kod = ? and g_id !=?)", txtName.Text.Trim(), oXpo.g_id)
			                                        ), false) == null)
			                                {
			                                    oXpo.Kod        = txtName.Text.Trim();
			                                    oXpo.Name       = memoFullName.Text.Trim();
			                                    oXpo.begin_date = dateEditDateBegin.DateTime;
			                                    if (dateEditDateEnd.DateTime != DateTime.MinValue)
			                                        oXpo.end_date = dateEditDateEnd.DateTime;
			                                    else
			                                        oXpo.end_date = DateTime.MaxValue;
			                                    oXpo.ImageIndex = 3;
			                                    oXpo.fl_imp = false;
			                                    oXpo.Save();
			                                    _iId = oXpo.Oid;
			                                }
			                                else
			                                {
			                                    XtraMessageBox.Show("Запись с данным кодом уже существует", " Информация", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
			                                    flag = true;
			                                    txtName.Focus();
			                                    txtName.Select(0, txtName.Text.Length);
			                                    return;
			                                }
			                            }
			                            else
			                            {
			                                XtraMessageBox.Show("Такая запись уже существует", " Информация", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
			                                flag = true;
			                                txtName.Focus();
			                                txtName.Select(0, txtName.Text.Length);
			                                return;
			                            }
			                        }
			                    }
                                break;
                            // Spr_KodRas combines six classifier codes. Required parts are
                            // validated, the VR-KOSGU pair is checked, the record is made unique
                            // among records valid on the working date, and the codes are resolved
                            // to classifier objects.
                            case cls_App.SprVariants.Spr_KodRas:
			                    {
			                        // New records get a g_id. Their references are filled only
			                        // after the duplicate check.
			                        set_KodRas oXpo;
			                        if (_iId != -1)
			                            oXpo = session.GetObjectByKey<set_KodRas>(_iId);
			                        else
                                        oXpo = new set_KodRas(session){g_id = Guid.NewGuid().ToString()};

			                        // Required parts are checked in panel order, and the first
			                        // failure focuses its lookup. lGrbs, lRasd and lVid must not
			                        // be empty. lCsr must have the length for the working year.
			                        // lKosgu is required only through 2015. lPodvid is optional.
			                        if (oXpo != null)
			                        {
                                        //если не указаны параметры - ничего не сохраняем
			                            if (lGrbs.Text == string.Empty)
			                            {			                                
		                                    // These rejections return without touching flag. The
		                                    // session is disposed and the form stays open.
		                                    XtraMessageBox.Show("Неверный код ГРБС", " Информация", MessageBoxButtons.OK, MessageBoxIcon.Error);
			                                lGrbs.Focus();
			                                return;
			                            }

			                            if (lRasd.Text == string.Empty)
			                            {
		                                    XtraMessageBox.Show("Неверный код Р;Пр", " Информация", MessageBoxButtons.OK, MessageBoxIcon.Error);
			                                lRasd.Focus();
			                                return;
			                            }

			                            // The CSR text must be 7 characters for working years
			                            // through 2015 and 10 characters afterwards, the same rule
			                            // as Spr_KCSR. An empty CSR fails as well, because length
			                            // 0 matches neither.
			                            if ((SOLRILIAGlobal.oApp.WorkDate.Year <= 2015 &&
			                                (lCsr.Text.Length != 7 )) ||
			                                ((SOLRILIAGlobal.oApp.WorkDate.Year > 2015 &&
			                                  lCsr.Text.Length != 10)))
			                            {			                                
		                                    XtraMessageBox.Show("Неверный код ЦСР", " Информация", MessageBoxButtons.OK, MessageBoxIcon.Error);
			                                lCsr.Focus();
			                                return;
			                            }

			                            if (lVid.Text == string.Empty)
			                            {			                                
		                                    XtraMessageBox.Show("Неверный код ВР", " Информация", MessageBoxButtons.OK, MessageBoxIcon.Error);
			                                lVid.Focus();
			                                return;
			                            }

			                            // From 2016 on, KOSGU may be empty and is then stored as a
			                            // null reference.
			                            if (SOLRILIAGlobal.oApp.WorkDate.Year <= 2015 &&
			                                lKosgu.Text == string.Empty)
			                            {			                                
		                                    XtraMessageBox.Show("Неверный код КОСГУ", " Информация", MessageBoxButtons.OK, MessageBoxIcon.Error);
			                                lKosgu.Focus();
			                                return;
			                            }

			                            // Used only for the pair check below.
			                            set_VRKOS oVr_Kosgu;

			                            #region Проверка соответствия ВР - КОСГУ
			                            // When both VR and KOSGU have values, the pair is looked
			                            // up in set_VRKOS among rows valid on the working date.
			                            if ((lVid.EditValue != null) && (lKosgu.EditValue != null))
			                            {
			                                oVr_Kosgu = session.FindObject<set_VRKOS>(
			                                    CriteriaOperator.Parse("vr==? and kosgu==? and (begin_date<=? or IsNullOrEmpty(begin_date))and (end_date>=? or IsNullOrEmpty(end_date))",
                                                        lVid.Text.Trim(),
			                                            lKosgu.Text.Trim(),
                                                        SOLRILIAGlobal.oApp.WorkDate,
                                                        SOLRILIAGlobal.oApp.WorkDate));
			                                // A missing pair only warns. Answering No returns
			                                // without saving, while Yes continues to the duplicate
			                                // check.
			                                if (oVr_Kosgu == null)
			                                {
			                                    if (XtraMessageBox.Show("Данной связки ВР-КОСГУ нет в Таблице соттветствия ВР-КОСГУ. Продолжить сохранение?", " Информация",
			                                        MessageBoxButtons.YesNo, MessageBoxIcon.Error ) == System.Windows.Forms.DialogResult.No)
				                                            return;
			                                }
			                            }
			                            #endregion
			                            // Duplicate criteria with eight positional placeholders:
			                            // six codes plus WorkDate twice. The paths such as ved.Kod
			                            // compare codes, which is what the lookups hold.
			                            String filter = "(ved.Kod == ? and rasd.Kod == ? and csr.Kod == ? and vid.Kod == ? and kosgu.Kod == ? and podvid.Kod == ? and (begin_date<=? or IsNullOrEmpty(begin_date))and (end_date>=? or IsNullOrEmpty(end_date)))";
			                            object[] filters;

			                            // Editing appends an Oid exclusion as a ninth placeholder,
			                            // so the record does not match itself.
			                            if (_iId != -1)
			                            {
			                                filter = filter + "and Oid!=?";
			                                // This full array is always replaced by one of the
			                                // four branches below, which follow the same order.
			                                filters = new object[] { lGrbs.Text, lRasd.Text, lCsr.Text, lVid.Text, lKosgu.Text, lPodvid.Text, SOLRILIAGlobal.oApp.WorkDate, SOLRILIAGlobal.oApp.WorkDate, _iId};

                                            // The values must line up with the placeholders left
                                            // after the replacements below, where an empty KOSGU
                                            // or PVR code removes one. For example, editing with
                                            // KOSGU empty and PVR set gives grbs, rasd, csr, vid,
                                            // podvid, WorkDate, WorkDate, Oid: eight values for
                                            // eight placeholders.
                                            if (lKosgu.Text == string.Empty)
			                                    if (lPodvid.Text == string.Empty)
			                                        filters = new object[] {lGrbs.Text, lRasd.Text, lCsr.Text, lVid.Text, SOLRILIAGlobal.oApp.WorkDate, SOLRILIAGlobal.oApp.WorkDate, _iId};
			                                    else
			                                        filters = new object[] {lGrbs.Text, lRasd.Text, lCsr.Text, lVid.Text, lPodvid.Text, SOLRILIAGlobal.oApp.WorkDate, SOLRILIAGlobal.oApp.WorkDate, _iId};
			                                else
			                                    if (lPodvid.Text == string.Empty)
			                                        filters = new object[] {lGrbs.Text, lRasd.Text, lCsr.Text, lVid.Text, lKosgu.Text, SOLRILIAGlobal.oApp.WorkDate, SOLRILIAGlobal.oApp.WorkDate, _iId};
			                                    else
			                                        filters = new object[] { lGrbs.Text, lRasd.Text, lCsr.Text, lVid.Text, lKosgu.Text, lPodvid.Text, SOLRILIAGlobal.oApp.WorkDate, SOLRILIAGlobal.oApp.WorkDate, _iId };
			                            }
			                            else
			                            {
			                                // Add path: the same four combinations without the
			                                // trailing Oid. With both KOSGU and PVR empty, six
			                                // values fill six placeholders.
			                                filters = new object[] { lGrbs.Text, lRasd.Text, lCsr.Text, lVid.Text, lKosgu.Text, lPodvid.Text, SOLRILIAGlobal.oApp.WorkDate, SOLRILIAGlobal.oApp.WorkDate };

			                                if (lKosgu.Text == string.Empty)
			                                    if (lPodvid.Text == string.Empty)
			                                        filters = new object[] {lGrbs.Text, lRasd.Text, lCsr.Text, lVid.Text, SOLRILIAGlobal.oApp.WorkDate, SOLRILIAGlobal.oApp.WorkDate};
			                                    else
			                                        filters = new object[] {lGrbs.Text, lRasd.Text, lCsr.Text, lVid.Text, lPodvid.Text, SOLRILIAGlobal.oApp.WorkDate, SOLRILIAGlobal.oApp.WorkDate};
			                                else
			                                    if (lPodvid.Text == string.Empty)
			                                        filters = new object[] {lGrbs.Text, lRasd.Text, lCsr.Text, lVid.Text, lKosgu.Text, SOLRILIAGlobal.oApp.WorkDate, SOLRILIAGlobal.oApp.WorkDate};
			                                    else
			                                        filters = new object[] {lGrbs.Text, lRasd.Text, lCsr.Text, lVid.Text, lKosgu.Text, lPodvid.Text, SOLRILIAGlobal.oApp.WorkDate, SOLRILIAGlobal.oApp.WorkDate};
			                            }

			                            // Replacing the equality with IsNullOrEmpty makes an empty
			                            // code match records without that reference, and it drops
			                            // the placeholder whose value was left out above.
			                            if (lKosgu.Text == string.Empty)
			                            {
			                                filter = filter.Replace("kosgu.Kod == ?", "IsNullOrEmpty(kosgu)");
			                            }
			                            // The same replacement for PVR. Both may apply at once.
			                            if (lPodvid.Text == string.Empty)
			                            {
			                                filter = filter.Replace("podvid.Kod == ?", "IsNullOrEmpty(podvid)");
			                            }

			                            // If no matching record is valid on the working date, each
			                            // code is resolved to the classifier row valid on that
			                            // date and assigned as a reference. The false argument
			                            // keeps deleted records out of the duplicate search.
			                            if (session.FindObject<set_KodRas>(CriteriaOperator.Parse(filter, filters), false) == null)
			                            {
			                                //работаем с ГРБС
                                            oXpo.ved = session.FindObject<set_GRBS>(CriteriaOperator.Parse("Kod == ? and (begin_date<=? or IsNullOrEmpty(begin_date))and (end_date>=? or IsNullOrEmpty(end_date))", lGrbs.Text, SOLRILIAGlobal.oApp.WorkDate, SOLRILIAGlobal.oApp.WorkDate));

			                                //работаем с разделами
                                            oXpo.rasd = session.FindObject<set_FKR>(CriteriaOperator.Parse("Kod == ? and (begin_date<=? or IsNullOrEmpty(begin_date))and (end_date>=? or IsNullOrEmpty(end_date))", lRasd.Text, SOLRILIAGlobal.oApp.WorkDate, SOLRILIAGlobal.oApp.WorkDate));

			                                //работаем с ЦСР
                                            oXpo.csr = session.FindObject<set_KCSR>(CriteriaOperator.Parse("Kod == ? and (begin_date<=? or IsNullOrEmpty(begin_date))and (end_date>=? or IsNullOrEmpty(end_date))", lCsr.Text, SOLRILIAGlobal.oApp.WorkDate, SOLRILIAGlobal.oApp.WorkDate));

			                                //работаем с ВР
                                            oXpo.vid = session.FindObject<set_KVR>(CriteriaOperator.Parse("Kod == ? and (begin_date<=? or IsNullOrEmpty(begin_date))and (end_date>=? or IsNullOrEmpty(end_date))", lVid.Text, SOLRILIAGlobal.oApp.WorkDate, SOLRILIAGlobal.oApp.WorkDate));

                                            // An empty KOSGU or PVR clears the reference instead
                                            // of looking it up, matching the IsNullOrEmpty form of
                                            // the duplicate check.
                                            if (lKosgu.Text != string.Empty)
                                                oXpo.kosgu = session.FindObject<set_KOSGU>(CriteriaOperator.Parse("Kod == ? and (begin_date<=? or IsNullOrEmpty(begin_date))and (end_date>=? or IsNullOrEmpty(end_date))", lKosgu.Text, SOLRILIAGlobal.oApp.WorkDate, SOLRILIAGlobal.oApp.WorkDate));
			                                else
			                                    oXpo.kosgu = null;

                                            // PVR is resolved by code and working date, like the
                                            // other references.
                                            if (lPodvid.Text != string.Empty)
                                                oXpo.podvid = session.FindObject<set_PVR>(CriteriaOperator.Parse("Kod == ? and (begin_date<=? or IsNullOrEmpty(begin_date))and (end_date>=? or IsNullOrEmpty(end_date))", lPodvid.Text, SOLRILIAGlobal.oApp.WorkDate, SOLRILIAGlobal.oApp.WorkDate));
			                                else
			                                    oXpo.podvid = null;

                                            // Dates follow the classifier rule: an empty end date
                                            // is stored as MaxValue.
                                            oXpo.begin_date = dateEditDateBegin.DateTime;
                                            if (dateEditDateEnd.DateTime != DateTime.MinValue)
                                                oXpo.end_date = dateEditDateEnd.DateTime;
                                            else
                                                oXpo.end_date = DateTime.MaxValue;
			                                // Like the classifiers, Spr_KodRas records get
			                                // ImageIndex 3 and fl_imp false.
			                                oXpo.ImageIndex = 3;
                                            oXpo.fl_imp = false;
			                                oXpo.Save();
			                                _iId = oXpo.Oid;
			                            }
			                            else
			                            {
			                                // A duplicate combination shows a message and returns,
			                                // with no focus change.
			                                XtraMessageBox.Show("Такая запись уже существует", " Информация", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
			                                return;
			                            }
			                        }
			                    }
                                break;
                            // These variants have no save logic here. Execution falls through to
                            // FlagOK and Close without writing anything.
                            case cls_App.SprVariants.Spr_Dogovor:
                                break;
                            case cls_App.SprVariants.Spr_Bank:
                                break;
                            case cls_App.SprVariants.Spr_Zakupka:
                                break;
                            case cls_App.SprVariants.Spr_ObjZakupka:
                                break;
                            case cls_App.SprVariants.Spr_TypeZakupka:
                                break;
                            case cls_App.SprVariants.Spr_UslZakupka:
                                break;
                            case cls_App.SprVariants.Spr_Nomenklatura:
                                break;
                            case cls_App.SprVariants.Spr_Methods:
                                break;
                        }
			        }
                    // Reached only when no validation branch returned. The using block then
                    // disposes the session.
                    session.Disconnect();
		        }
		        // FlagOK is raised only here, after the session block, so callers see true only
		        // for saves that reached this point.
		        if (!flag)
					_FlagOK = true;
				// Closing after a successful run ends the dialog. Cancel closes it through the
				// designer's DialogResult without running this handler.
				Close();
		    }
		    catch (Exception ex)
		    {
		        // Save errors are logged with message and stack trace, then shown. Close is
		        // skipped, so the dialog stays open for another attempt and FlagOK keeps its
		        // previous value.
		        SOLRILIAGlobal._logger.Debug(string.Format(@"{0}
                         {1}", ex.Message, ex.StackTrace));
		        XtraMessageBox.Show(ex.Message);
		    }
		}
	}
}
