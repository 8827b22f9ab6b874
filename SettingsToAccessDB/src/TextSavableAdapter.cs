/*
 * Persists the text or item list of Windows Forms controls through SettingsToAccessDBSingleton,
 * grouped under a header. TextSavableAdapter takes any ITextSavable and uses the list path when
 * the target also implements ITextCollectionSavable, and the single-text path otherwise. The combo
 * box, list box and text box classes repeat the same logic in their own SaveData and LoadData
 * overrides. Each value is stored under a key built from the upper-cased Ext and Name, and a list
 * also stores its selected index under a second key. Text from password text boxes is encrypted
 * with CryptHelper before saving and decrypted after loading.
 */
using System;
using System.Linq;
using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;
using SettingsToAccessDB.DAOs;
using SettingsToAccessDB.Helper;

namespace SettingsToAccessDB
{
    public class TextSavableAdapter
    {

        private ITextSavable target;
        public TextSavableAdapter(ITextSavable target_)
        {
            target = target_;
        }
        
        

        public void Save(DAOContext con, string header)
        {
            // A null target makes both Save and Load do nothing.
            if (target == null) return;
            // The collection check comes first because the list controls implement both interfaces
            // and would otherwise save only their Text.
            var col = target as ITextCollectionSavable;
            if (col != null)
            {
                Save(col, con, header);
            }
            else
            {
                Save(target, con, header);
            }
            
        }


        public void Load(DAOContext con, string header)
        {
            if (target == null) return;
            var col = target as ITextCollectionSavable;
            if (col != null)
            {
                Load(col, con, header);
            }
            else
            {
                Load(target, con, header);
            }
        }

        protected void Save(ITextSavable textBox, DAOContext con, string header)
        {
            string text = textBox.Text;

            if (textBox is TextBox) 
            {
                TextBox tx = (TextBox)textBox;
                if (tx.PasswordChar.ToString().Length > 0)
                {
                    text = CryptHelper.EncryptString(text, CryptHelper.cryptseed);
                }
            }
            
            // For Ext "ext" and Name "txtUser", the key is "KEY_EXT_TXTUSER". Ext and Name must
            // not be null, or ToUpper throws.
            SettingsToAccessDBSingleton.setValue(con,header,"KEY_" + textBox.Ext.ToUpper() + "_" + textBox.Name.ToUpper(), text);
        }



        protected void Load(ITextSavable textBox, DAOContext con, string header)
        {

            // This key must match the one built in Save exactly, or the stored text is not found.
            string text = SettingsToAccessDBSingleton.getValue(con, header, "KEY_" + textBox.Ext.ToUpper() + "_" + textBox.Name.ToUpper());
            if (textBox is TextBox)
            {
                TextBox tx = (TextBox)textBox;
                if (tx.PasswordChar.ToString().Length > 0)
                {
                    text = CryptHelper.DecryptString(text, CryptHelper.cryptseed);
                }
            }
            textBox.Text = text;
        }

        protected void Save(ITextCollectionSavable col, DAOContext con, string header)
        {
            var key = "KEY_" + col.Ext.ToUpper() + "_" + col.Name.ToUpper();
            // The index key puts "IDX_" before the name, for example "KEY_EXT_IDX_LSTHOSTS" for
            // Name "lstHosts", so it differs from the list key of the same control.
            var key_idx = "KEY_" + col.Ext.ToUpper() + "_IDX_" + col.Name.ToUpper();
            var idx = col.SelectedIndex;

            // Both keys are deleted first, so the list and index written next replace what was
            // stored before instead of being added to it.
            SettingsToAccessDBSingleton.deleteSettings(con,header,key);
            SettingsToAccessDBSingleton.deleteSettings(con,header,key_idx);

            
            var vals = new List<string>();
            foreach (var c in col.TextCollection)
            {
                // Items are stored through ToString, so items that are not strings come back as
                // strings when loaded.
                vals.Add(c.ToString());
            }
            SettingsToAccessDBSingleton.setStringValues(con,header,key,vals);
            
            SettingsToAccessDBSingleton.setValue(con,header,key_idx, idx);
        }

        protected void Load(ITextCollectionSavable col, DAOContext con, string header)
        {
            // Clearing first makes the loaded values replace the current items instead of being
            // appended to them.
            col.TextCollection.Clear();

            var key = "KEY_" + col.Ext.ToUpper() + "_" + col.Name.ToUpper();
            var key_idx = "KEY_" + col.Ext.ToUpper() + "_IDX_" + col.Name.ToUpper();
            
            var vals = SettingsToAccessDBSingleton.getValues(con,header,key);
            foreach(var c in vals)
            {
                col.TextCollection.Add(c);
            }

            int idx;
            SettingsToAccessDBSingleton.getValue(con,header,key_idx, out idx);
            // A saved index of -1, meaning no selection, passes this check and leaves nothing
            // selected. An index beyond the loaded items is ignored.
            if (col.TextCollection.Count > idx)
            {
                col.SelectedIndex = idx;
            }
        }
    }


    public class TextSavableComboBox : SizeChangableComboBox,ITextCollectionSavable, ITextSavable
    {
        /// <summary>
        /// Declared with new, this Ext hides the base member, so code that reads Ext through a
        /// SizeChangableComboBox reference does not see this value.
        /// </summary>
        public new virtual string Ext { get; set; }

        public TextSavableComboBox()
            : base()
        {
            this.Ext = "ext";
        }

        public override IList TextCollection
        {
            get { return this.Items; }
            
        }
        /// <summary>
        /// The keys and order of steps match the adapter's list path, so values saved by either one
        /// can be loaded by the other.
        /// </summary>
        public override void SaveData(DAOContext con, string header)
        {
            var key = "KEY_" + this.Ext.ToUpper() + "_" + this.Name.ToUpper();
            var key_idx = "KEY_" + this.Ext.ToUpper() + "_IDX_" + this.Name.ToUpper();
            var idx = this.SelectedIndex;

            SettingsToAccessDBSingleton.deleteSettings(con,header,key);
            SettingsToAccessDBSingleton.deleteSettings(con,header,key_idx);
            var vals = new List<string>();
            foreach (var c in this.Items)
            {
                vals.Add(c.ToString());
            }
            SettingsToAccessDBSingleton.setStringValues(con, header, key, vals);
            SettingsToAccessDBSingleton.setValue(con, header, key_idx, idx);
        }

        public override void LoadData(DAOContext con, string header)
        {
            this.Items.Clear();

            var key = "KEY_" + this.Ext.ToUpper() + "_" + this.Name.ToUpper();
            var key_idx = "KEY_" + this.Ext.ToUpper() + "_IDX_" + this.Name.ToUpper();


            // The result is copied to an array because Items.AddRange takes an object array.
            this.Items.AddRange(SettingsToAccessDBSingleton.getValues(con, header, key).ToArray());

            int idx;
            SettingsToAccessDBSingleton.getValue(con, header, key_idx, out idx);
            if (Items.Count > idx)
            {
                this.SelectedIndex = idx;
            }
        }


        public virtual void SetExt(string ext_)
        {
            this.Ext = ext_;
        }
    }

    public class TextSavableListBox : SizeChangableListBox, ITextCollectionSavable, ITextSavable
    {
        public override string Ext { get; set; }

        public TextSavableListBox()
            : base()
        {
            this.Ext = "ext";
        }

        public override IList TextCollection
        {
            get { return this.Items; }

        }
        
        /// <summary>
        /// This uses the same keys and steps as the combo box version.
        /// </summary>
        public override void SaveData(DAOContext con, string header)
        {
            var key = "KEY_" + this.Ext.ToUpper() + "_" + this.Name.ToUpper();
            var key_idx = "KEY_" + this.Ext.ToUpper() + "_IDX_" + this.Name.ToUpper();
            var idx = this.SelectedIndex;

            SettingsToAccessDBSingleton.deleteSettings(con, header, key);
            SettingsToAccessDBSingleton.deleteSettings(con, header, key_idx);
           
            var vals = new List<string>();
            foreach (var c in this.Items)
            {
                vals.Add(c.ToString());
            }
            SettingsToAccessDBSingleton.setStringValues(con, header, key,vals);
            SettingsToAccessDBSingleton.setValue(con, header, key_idx, idx);
        }

        public override void LoadData(DAOContext con, string header)
        {
            this.Items.Clear();

            var key = "KEY_" + this.Ext.ToUpper() + "_" + this.Name.ToUpper();
            var key_idx = "KEY_" + this.Ext.ToUpper() + "_IDX_" + this.Name.ToUpper();


            this.Items.AddRange(SettingsToAccessDBSingleton.getValues(con, header, key).ToArray());

            int idx;
            SettingsToAccessDBSingleton.getValue(con, header, key_idx , out idx);
            if (Items.Count > idx)
            {
                this.SelectedIndex = idx;
            }
        }

        public virtual void SetExt(string ext_)
        {
            this.Ext = ext_;
        }
    }

    public class TextSavableTextBox : SizeChangableTextBox, ITextSavable, IControlSizeResizeSavable
    {
        public override string Ext { get; set; }

        public TextSavableTextBox()
            : base()
        {
            this.Ext = "ext";
        }

        public override void SaveData(DAOContext con, string header)
        {
            var text = this.Text;

            // A PasswordChar of '\0' means the box has no mask, so only masked boxes are
            // encrypted, and their stored value is Base64 ciphertext.
            if (this.PasswordChar != '\0')
            {
                text = CryptHelper.EncryptString(text, CryptHelper.cryptseed);
            }


            SettingsToAccessDBSingleton.setValue(con,header, "KEY_" + this.Ext.ToUpper() + "_" + this.Name.ToUpper(), text);
        }

        public override void LoadData(DAOContext con, string header)
        {
            // An empty stored value stays empty after decryption, because DecryptString returns an
            // empty string for empty input.
            var text = SettingsToAccessDBSingleton.getValue(con, header, "KEY_" + this.Ext.ToUpper() + "_" + this.Name.ToUpper());

            if (this.PasswordChar != '\0')
            {
                text = CryptHelper.DecryptString(text, CryptHelper.cryptseed);
            }
            this.Text = text;
        }

        public virtual void SetExt(string ext_)
        {
            // Ext is part of every key, so it must have the same value when data is saved and when
            // it is loaded, or the values are looked up under a different key.
            this.Ext = ext_;
        }
    }
}
