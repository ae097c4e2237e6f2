/*
 * Lets an operator pick a user and edit, with drag and drop, which organizations that user works
 * with and which ones the user may view, and also create, edit or delete users. The user list on
 * the left drives everything: selecting a user refills the other three lists from that user's Orgs
 * and OrgsRead collections and from the full set_Org table. Dragging relies on two fields shared
 * by the mouse handlers, the name of the source list and the press point, which MouseDown must set
 * before MouseMove and DragDrop read them. Nothing reaches the database until the save button
 * copies the second and third lists back into the user and saves it.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.IO.Compression;
using System.Collections.Generic;
using DevExpress.Xpo;
using DevExpress.Data.Filtering;

namespace DalvoTia
{
    public partial class formEditUserSettings : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// Container for non-visual components such as imageCollection1; Dispose releases it when
        /// the form is disposed.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.ListBoxControl listBox2;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        private DevExpress.XtraEditors.LabelControl labelControl3;
        private DevExpress.XtraEditors.ImageListBoxControl imageListBoxUser;
        private DevExpress.XtraEditors.ListBoxControl listBox1;
        /// <summary>
        /// Client point where the mouse was pressed in the list a drag starts from; Point.Empty
        /// means the press did not land on an item, so no drag may begin.
        /// </summary>
        private Point p = Point.Empty;
        /// <summary>
        /// Name of the list where the mouse was last pressed ("list1", "list2" or "list3"); each
        /// DragDrop handler reads it to decide which list the dropped item came from.
        /// </summary>
        private String tag = "";
        private DevExpress.Utils.ImageCollection imageCollection1;
        private DevExpress.XtraEditors.SimpleButton simpleButton2;
        private DevExpress.XtraEditors.SimpleButton Cancel;
        private DevExpress.XtraEditors.SimpleButton saveUserOrg;
        // Использование данного метода - это плохая древняя привычка
        Session sess = SOLRILIAGlobal.oXpo.Get_Session("", false);
        private DevExpress.XtraEditors.SimpleButton simpleButton3;
        /// <summary>
        /// Working copy of the organizations shown in listBox2, rebuilt on user selection and again
        /// on save.
        /// </summary>
        private List<set_Org> orgList = new List<set_Org>();
        private DevExpress.XtraEditors.SimpleButton UserRemove;
        /// <summary>
        /// Working copy of the organizations shown in listBox3, built the same way as orgList.
        /// </summary>
        private List<set_Org> orgRead = new List<set_Org>();
        private DevExpress.XtraEditors.LabelControl labelControl4;
        private DevExpress.XtraEditors.ListBoxControl listBox3;

        /// <summary>
        /// Field initializers, including sess, run before this body, so the session exists before
        /// any handler runs. The same three handler kinds are attached to all three organization
        /// lists, making each list both a drag source and a drop target.
        /// </summary>
        public formEditUserSettings()
        {
            InitializeComponent();
            listBox1.AllowDrop = true;
            listBox2.AllowDrop = true;
            listBox3.AllowDrop = true;

            listBox1.DragOver += listBox1_DragOver;
            listBox2.DragOver += listBox2_DragOver;
            listBox3.DragOver += listBox3_DragOver;


            listBox2.DragDrop += listBox2_DragDrop;
            listBox1.DragDrop += listBox1_DragDrop;
            listBox3.DragDrop += listBox3_DragDrop;

            listBox1.MouseMove += listBox1_MouseMove;
            listBox2.MouseMove += listBox2_MouseMove;
            listBox3.MouseMove += listBox3_MouseMove;

            listBox1.MouseDown += listBox1_MouseDown;
            listBox2.MouseDown += listBox2_MouseDown;
            listBox3.MouseDown += listBox3_MouseDown;
        }

        /// <summary>
        /// Fills the all-organizations list and the user list, both sorted by Name; the
        /// organization lists are rebuilt again as soon as a user is selected.
        /// </summary>
        private void formEditUserSettings_Load(object sender, EventArgs e)
        {
            // Заполняем листбокс всеми организациями Таблицы set_Org
            Session session = sess;
            XPCollection<set_Org> orgs;
            orgs = new XPCollection<set_Org>(session, null, new SortProperty("Name", DevExpress.Xpo.DB.SortingDirection.Ascending));
            if (orgs != null)
            {
                foreach (var org in orgs)
                    listBox1.Items.Add(org);
            }

            // Each user item takes its picture from user.ImageIndex, which indexes this shared
            // collection.
            imageListBoxUser.ImageList = cls_App.ImgCol.imageCollectionUsers;
            // Заполняем image list box логинами из таблицы set_User
            Session sess1 = sess;
            XPCollection<set_User> users;
            users = new XPCollection<set_User>(sess1, null, new SortProperty("Name", DevExpress.Xpo.DB.SortingDirection.Ascending));
            if (users != null)
            {
                foreach (var user in users)
                {
                    imageListBoxUser.Items.Add(user, user.ImageIndex);
                }
            }
        }

        /// <summary>
        /// Records the source list and press point; if IndexFromPoint finds no item under the
        /// cursor (-1), p is reset so the following MouseMove cannot start a drag.
        /// </summary>
        private void listBox1_MouseDown(object sender, MouseEventArgs e)
        {
            tag = "list1";
            DevExpress.XtraEditors.ListBoxControl lbox = sender as DevExpress.XtraEditors.ListBoxControl;
            p = new Point(e.X, e.Y);
            int index = lbox.IndexFromPoint(p);
            if (index == -1) p = Point.Empty;
        }

        private void listBox2_MouseDown(object sender, MouseEventArgs e)
        {
            tag = "list2";
            DevExpress.XtraEditors.ListBoxControl lbox = sender as DevExpress.XtraEditors.ListBoxControl;
            p = new Point(e.X, e.Y);
            int index = lbox.IndexFromPoint(p);
            if (index == -1) p = Point.Empty;
        }

        private void listBox3_MouseDown(object sender, MouseEventArgs e)
        {
            tag = "list3";
            DevExpress.XtraEditors.ListBoxControl lbox = sender as DevExpress.XtraEditors.ListBoxControl;
            p = new Point(e.X, e.Y);
            int index = lbox.IndexFromPoint(p);
            if (index == -1) p = Point.Empty;
        }

        /// <summary>
        /// A drag starts only with the left button held and after the cursor has moved more than 50
        /// pixels on either axis from p. For example, a press at (10, 20) and a move to (40, 75)
        /// starts a drag because 55 &gt; 50.
        /// </summary>
        private void listBox1_MouseMove(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                if (p != Point.Empty && ((Math.Abs(e.X - p.X) > 50) || (Math.Abs(e.Y - p.Y) > 50)))
                    listBox1.DoDragDrop(sender, DragDropEffects.Move);
            }
        }

        private void listBox2_MouseMove(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                if (p != Point.Empty && ((Math.Abs(e.X - p.X) > 50) || (Math.Abs(e.Y - p.Y) > 50)))
                    listBox2.DoDragDrop(sender, DragDropEffects.Move);
            }
        }

        private void listBox3_MouseMove(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                if (p != Point.Empty && ((Math.Abs(e.X - p.X) > 50) || (Math.Abs(e.Y - p.Y) > 50)))
                    listBox3.DoDragDrop(sender, DragDropEffects.Move);
            }
        }

        /// <summary>
        /// Accepts items dragged from listBox2 only: the organization goes back to the
        /// all-organizations list and leaves both the user's list and the viewing list. Drops from
        /// other lists are ignored.
        /// </summary>
        private void listBox1_DragDrop(object sender, DragEventArgs e)
        {
            if (tag.Equals("list2"))
            {
                DevExpress.XtraEditors.ListBoxControl lbox = sender as DevExpress.XtraEditors.ListBoxControl;
                Point point = new Point(e.X, e.Y);
                point = lbox.PointToClient(point);
                int index = lbox.IndexFromPoint(point);
                // The dragged item is found again from the press point p in the source list, not
                // from the drag data, so it relies on p still holding the point saved by
                // MouseDown.
                Object item = listBox2.Items[listBox2.IndexFromPoint(p)];

                // Dropping below the last item gives index -1, so the item is appended; otherwise
                // it is inserted at the row under the cursor.
                if (index == -1)
                {
                    listBox1.Items.Add(item);
                    listBox2.Items.Remove(item);
                    listBox3.Items.Remove(item);
                }
                else
                {
                    listBox1.Items.Insert(index, item);
                    listBox2.Items.Remove(item);
                    listBox3.Items.Remove(item);
                }

                set_User TempUser = (set_User)((DevExpress.XtraEditors.Controls.ImageListBoxItem)imageListBoxUser.SelectedItem).Value;
            }
        }

        /// <summary>
        /// Handles two sources: an item from listBox1 is moved here at the drop position, while an
        /// item from listBox3 is only removed from the viewing list and not added here.
        /// </summary>
        private void listBox2_DragDrop(object sender, DragEventArgs e)
        {
            if (tag.Equals("list1"))
            {

                DevExpress.XtraEditors.ListBoxControl lbox = sender as DevExpress.XtraEditors.ListBoxControl;
                Point point = new Point(e.X, e.Y);
                point = lbox.PointToClient(point);
                int index = lbox.IndexFromPoint(point);
                Object item = listBox1.Items[listBox1.IndexFromPoint(p)];

                if (index == -1)
                {
                    listBox2.Items.Add(item);
                    listBox1.Items.Remove(item);
                }
                else
                {
                    listBox2.Items.Insert(index, item);
                    listBox1.Items.Remove(item);
                }

                set_User TempUser = (set_User)((DevExpress.XtraEditors.Controls.ImageListBoxItem)imageListBoxUser.SelectedItem).Value;
            }
            // Drag from the viewing list back onto the user's list is treated as removing the view
            // right; the computed drop index is not used.
            if (tag.Equals("list3"))
            {

                DevExpress.XtraEditors.ListBoxControl lbox = sender as DevExpress.XtraEditors.ListBoxControl;
                Point point = new Point(e.X, e.Y);
                point = lbox.PointToClient(point);
                int index = lbox.IndexFromPoint(point);
                Object item = listBox3.Items[listBox3.IndexFromPoint(p)];

                listBox3.Items.Remove(item);

                set_User TempUser = (set_User)((DevExpress.XtraEditors.Controls.ImageListBoxItem)imageListBoxUser.SelectedItem).Value;
            }
        }

        /// <summary>
        /// Accepts items only from listBox2 and copies them: the organization stays in the user's
        /// list and also appears in the viewing list, so only organizations the user has can be
        /// given view rights by drag.
        /// </summary>
        private void listBox3_DragDrop(object sender, DragEventArgs e)
        {
            if (tag.Equals("list2"))
            {

                DevExpress.XtraEditors.ListBoxControl lbox = sender as DevExpress.XtraEditors.ListBoxControl;
                Point point = new Point(e.X, e.Y);
                point = lbox.PointToClient(point);
                int index = lbox.IndexFromPoint(point);
                Object item = listBox2.Items[listBox2.IndexFromPoint(p)];

                if (index == -1)
                {
                    listBox3.Items.Add(item);
                }
                else
                {
                    listBox3.Items.Insert(index, item);
                }

                set_User TempUser = (set_User)((DevExpress.XtraEditors.Controls.ImageListBoxItem)imageListBoxUser.SelectedItem).Value;
            }
        }

        private void listBox1_DragOver(object sender, DragEventArgs e)
        {
            e.Effect = DragDropEffects.Move;
            listBox2.Items.Remove(sender);
        }

        /// <summary>
        /// Setting Move on every DragOver is what lets the list show the move cursor and receive
        /// DragDrop at all.
        /// </summary>
        private void listBox2_DragOver(object sender, DragEventArgs e)
        {
            e.Effect = DragDropEffects.Move;
        }
        private void listBox3_DragOver(object sender, DragEventArgs e)
        {
            e.Effect = DragDropEffects.Move;
        }

        // Изменить пользователя
        private void simpleButton3_Click(object sender, EventArgs e)
        {
            // Any exception, including the cast failing when no user is selected, is logged at
            // Debug level with its stack trace and shown in a message box.
            try
            {
                // Кого исправлять
                set_User user = (set_User)((DevExpress.XtraEditors.Controls.ImageListBoxItem)this.imageListBoxUser.SelectedItem).Value;
                // The dialog opens on the selected user's Oid; FlagOK and Id report whether it was
                // saved and which record it saved.
                formEdit_User frm = new formEdit_User(user.Oid);
                frm.ShowDialog();
                if (frm.FlagOK)
                {
                    // The user is fetched again with reload forced so the list shows the values
                    // the dialog wrote, then stored back into the same list item.
                    user = sess.GetObjectByKey<set_User>(frm.Id, true);
                    ((DevExpress.XtraEditors.Controls.ImageListBoxItem)this.imageListBoxUser.Items[this.imageListBoxUser.SelectedIndex]).Value = user;
                    int id = imageListBoxUser.SelectedIndex; 
                    // Re-selecting the same index refreshes the organization lists for the edited
                    // user.
                    imageListBoxUser.SetSelected(id, true);
                }
            }
            catch (Exception E1)
            {
                SOLRILIAGlobal._logger.Debug(String.Format("{0}\r\n                         {1}", E1.Message, E1.StackTrace));
                DevExpress.XtraEditors.XtraMessageBox.Show(E1.Message);
            }
        }


        private void simpleButton2_Click(object sender, EventArgs e)
        {
            try
            {
                set_User user;
                // Passing -1 opens the dialog for a new user instead of an existing one.
                formEdit_User frm = new formEdit_User(-1);
                frm.ShowDialog();
                if (frm.FlagOK)
                {
                    user = sess.GetObjectByKey<set_User>(frm.Id, true);

                    // The new user is appended at the end of the list, so its index is ItemCount -
                    // 1, and selecting it there loads its (likely empty) organization lists.
                    this.imageListBoxUser.Items.Add(user, user.ImageIndex);
                    int id = imageListBoxUser.ItemCount - 1;
                    int i = 0;
                    int j = 0;
                    // При добавлении позиционируем курсор на добавленном юзере
                    DevExpress.Xpo.XPCollection<set_User> users;
                    users = new XPCollection<set_User>(sess, null, new SortProperty("Name", DevExpress.Xpo.DB.SortingDirection.Ascending));
                    if (users != null)
                    {
                        foreach (set_User s_user in users)
                        {
                            if (SOLRILIAGlobal.oXpo.User != null && s_user.g_id == SOLRILIAGlobal.oXpo.User.g_id) j = i;
                            i++;
                        }
                    }

                    imageListBoxUser.SetSelected(id, true);
                }
            }
            catch (Exception E1)
            {
                SOLRILIAGlobal._logger.Debug(String.Format("{0}\r\n                         {1}", E1.Message, E1.StackTrace));
                DevExpress.XtraEditors.XtraMessageBox.Show(E1.Message);
            }
        }

        private void Cancel_Click(object sender, EventArgs e)
        {
            Close();
        }


        /// <summary>
        /// Rebuilds all three organization lists and both working copies for the newly selected
        /// user; clearing comes first so a deselection (index -1) leaves everything empty.
        /// </summary>
        private void imageListBoxUser_SelectedIndexChanged(object sender, EventArgs e)
        {
            listBox1.Items.Clear();
            listBox2.Items.Clear();
            listBox3.Items.Clear();
            orgList.Clear();
            orgRead.Clear();

            if (imageListBoxUser.SelectedIndex == -1) return;

            set_User TempUser = (set_User)((DevExpress.XtraEditors.Controls.ImageListBoxItem)imageListBoxUser.SelectedItem).Value;

            foreach (set_Org s1 in TempUser.Orgs)
            {
                set_Org TempOrg = s1;
                listBox2.Items.Add(TempOrg);
            }
            foreach (set_Org s2 in TempUser.OrgsRead)
            {
                set_Org TempOrg = s2;
                listBox3.Items.Add(TempOrg);
            }

            DevExpress.Xpo.XPCollection<set_Org> orgs;
            orgs = new XPCollection<set_Org>(sess, null, new SortProperty("Name", DevExpress.Xpo.DB.SortingDirection.Ascending));
            if (orgs != null)
            {
                foreach (var org in orgs)
                    listBox1.Items.Add(org);
            }

            // Hides from the all-organizations list every organization the user already has,
            // matching by their display text (ToString). The viewing list is not subtracted, since
            // it only ever holds copies of items from listBox2.
            for (Int32 i = 0; i < listBox2.Items.Count; i++)
            {
                for (Int32 j = 0; j < listBox1.Items.Count; j++)
                {
                    if (listBox2.Items[i].ToString().Equals(listBox1.Items[j].ToString()))
                    {
                        listBox1.Items.Remove(listBox2.Items[i]);
                        listBox1.Refresh();
                    }
                }
            }

            // Snapshots the lists as loaded; saveUserOrg_Click clears and rebuilds these before
            // use.
            foreach(set_Org item in listBox2.Items)
            {
                set_Org org = (set_Org)item;
                orgList.Add(org);
            }

            foreach(set_Org item in listBox3.Items)
            {
                set_Org org = (set_Org)item;
                orgRead.Add(org);
            }
        }

        /// <summary>
        /// Writes the second and third lists into the selected user's Orgs and OrgsRead and saves;
        /// this is the only place drag edits are stored. It assumes a user is selected, otherwise
        /// the cast of SelectedItem fails.
        /// </summary>
        private void saveUserOrg_Click(object sender, EventArgs e)
        {
            orgList.Clear();
            orgRead.Clear();
            set_User TempUser = (set_User)((DevExpress.XtraEditors.Controls.ImageListBoxItem)imageListBoxUser.SelectedItem).Value;
            foreach (set_Org item in listBox2.Items)
            {
                set_Org org = (set_Org)item;
                orgList.Add(org);
            }
            foreach(set_Org item in listBox3.Items) {
                set_Org org = (set_Org)item;
                orgRead.Add(org);
            }
            // Both collections are emptied one element at a time from the end, taking Count fresh
            // on each pass, before the new members are added, so the saved sets equal the lists
            // exactly, with no leftovers.
            while (TempUser.Orgs.Count != 0)
            {
                Int32 j = TempUser.Orgs.Count;
                TempUser.Orgs.Remove(TempUser.Orgs[j - 1]);
            }
            while (TempUser.OrgsRead.Count != 0)
            {
                Int32 j = TempUser.OrgsRead.Count;
                TempUser.OrgsRead.Remove(TempUser.OrgsRead[j - 1]);
            }

            // Organizations are added in the order they appear in the lists.
            Int32 i = 0;
            for (; i < orgList.Count; i++)
            {
                TempUser.Orgs.Add(orgList[i]);
            }
            Int32 h = 0;
            for (; h < orgRead.Count; h++)
            {
                TempUser.OrgsRead.Add(orgRead[h]);
            }
            // Save stores the user together with the changed association collections through the
            // form's session.
            TempUser.Save();
        }

        /// <summary>
        /// Removes every organization and view right from the selected user, saves, then reloads
        /// both lists from the now empty collections, so they end up cleared. Loops run from the
        /// last index down so removal does not shift the items still to be visited.
        /// </summary>
        private void simpleButton1_Click_1(object sender, EventArgs e)
        {
            set_User TempUser = (set_User)((DevExpress.XtraEditors.Controls.ImageListBoxItem)imageListBoxUser.SelectedItem).Value;
            Int32 i = 0;
            for (i = TempUser.Orgs.Count - 1; i >= 0; i--)
            {
                TempUser.Orgs.Remove(TempUser.Orgs[i]);
            }
            for (i = TempUser.OrgsRead.Count - 1; i >= 0; i--)
            {
                TempUser.OrgsRead.Remove(TempUser.OrgsRead[i]);
            }
            TempUser.Save();
            listBox2.Items.Clear();
            listBox3.Items.Clear();

            foreach (set_Org s1 in TempUser.Orgs)
            {
                set_Org TempOrg = s1;
                listBox2.Items.Add(TempOrg);
            }
            foreach (set_Org s2 in TempUser.OrgsRead)
            {
                set_Org TempOrg = s2;
                listBox3.Items.Add(TempOrg);
            }
        }

        /// <summary>
        /// Deletes the selected user after a Yes/No question whose default button is No.
        /// </summary>
        private void UserRemove_Click(object sender, EventArgs e)
        {
            if (DevExpress.XtraEditors.XtraMessageBox.Show("Удалить пользователя?", "Сообщение", System.Windows.Forms.MessageBoxButtons.YesNo,
                      System.Windows.Forms.MessageBoxIcon.Question, System.Windows.Forms.MessageBoxDefaultButton.Button2) ==
                System.Windows.Forms.DialogResult.Yes)
            {
                // Кого исправлять
                set_User user = (set_User)((DevExpress.XtraEditors.Controls.ImageListBoxItem)this.imageListBoxUser.SelectedItem).Value;
                Int32 i = this.imageListBoxUser.SelectedIndex;
                imageListBoxUser.SetSelected(i, true);
                // The item is removed from the list first and the database record is deleted
                // afterwards.
                this.imageListBoxUser.Items.Remove(this.imageListBoxUser.Items[i]);


                // The user is looked up again by Oid in the form's session before Delete and Save
                // are called on it.
                set_User TempUser = sess.GetObjectByKey<set_User>(user.Oid);
                TempUser.Delete();
                TempUser.Save();
                
            }
        }
    }
}
