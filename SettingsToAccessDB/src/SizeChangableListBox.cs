/*
 * Adds view-ratio scaling, layout persistence and optional saving of its item list to a ListBox. A
 * ControlResizableAdapter handles scaling, a SizeSavableAdapter handles the layout, and a
 * TextSavableAdapter reads the items through TextCollection. The items are saved or loaded only
 * when IsTextSave is set. InitSize must run before ChangeViewRatio. One window message is
 * intercepted in WndProc.
 */
using System.Windows.Forms;
using System.Drawing;
using System.Collections;
using SettingsToAccessDB.DAOs;

namespace SettingsToAccessDB
{
	public class SizeChangableListBox : ListBox, SettingsToAccessDB.IControlSizeResizeSavable, SettingsToAccessDB.IControlResizable, SettingsToAccessDB.ITextCollectionSavable, ITextSavable
	{
		ControlResizableAdapter sizeAdapt;
		SizeSavableAdapter saveAdapt;
		TextSavableAdapter textSaveAdapter;
        public SizeChangableListBox() 
		{
			sizeAdapt = new ControlResizableAdapter(this);
			saveAdapt = new SizeSavableAdapter(this);
			textSaveAdapter = new TextSavableAdapter(this);
			Ext = "ListBox";
		}

        /// <summary>
        /// Message 0x21 is answered with result 3 and never reaches base.WndProc, so the list's
        /// default handling of that message is skipped. Every other message is passed through
        /// unchanged.
        /// </summary>
        protected override void WndProc(ref Message m)
        {
            if (m.Msg == 0x21)
            {
                m.Result = (System.IntPtr)3;
                return;
            }
            
            base.WndProc(ref m);
        }

        public virtual IList TextCollection 
        {
            // Returns the live Items collection, so text the adapter loads goes straight into the
            // list.
            get { return this.Items; }
        }
        /// <summary>
        /// Defaults to false, which leaves the items out of save and load until it is enabled.
        /// </summary>
        bool isTextSave;
        public virtual bool IsTextSave
        {
            get { return isTextSave ; }
            set { isTextSave = value; }
        }
        /// <summary>
        /// Scales the size, position and font from the baseline recorded by InitSize.
        /// </summary>
        public virtual void ChangeViewRatio(int ratio)
        {
            sizeAdapt.ChangeViewRatio(ratio);
        }

        public virtual void InitSize()
        {
            sizeAdapt.InitSize();
            // Snapshots the layout in both adapters; scaling later reads the Org* values.
            saveAdapt.InitSize();
        }

        public virtual void ResetTopLeft(DAOContext con, string header)
        {
            saveAdapt.ResetTopLeft(con, header);
        }

        public virtual void ResetTopLeftHeightWidth(DAOContext con, string header)
        {
            saveAdapt.ResetTopLeftHeightWidth(con, header);
        }

        /// <summary>
        /// The multiplier is stored in the size adapter and applied after the ratio percentage.
        /// </summary>
        public virtual float TuneRatio
        {
            get { return sizeAdapt.tuneratio; }
            set { sizeAdapt.tuneratio = value; }
        }
        public virtual string Ext { get; set; }
        public virtual int OrgHeight { get; set; }
        public virtual int OrgWidth { get; set; }
        public virtual float OrgFontsize { get; set; }
        public virtual int OrgTop { get; set; }
        public virtual int OrgLeft { get; set; }

        public virtual int pHeight { get { return this.Height; } set { this.Height = value; } }
        public virtual int pWidth { get { return this.Width; } set { this.Width = value; } }
        public virtual float pFontSize
        {
            get
            {
                return this.Font.Size;
            }
            set
            {
				try
				{
				// Builds the font at the requested size with a fixed face, style and unit.
				this.Font = new Font("MS UI Gothic", value, FontStyle.Regular, GraphicsUnit.Point, 128);
				}
				catch(System.Exception)
				{
					// If the Font constructor throws, the size falls back to 5 for a request of 5
					// or less, 400 for 400 or more, and 10.5 otherwise. For example, a request of
					// 0 gives 5.
					if (value <= 5)
					{
						this.Font = new Font("MS UI Gothic", 5, FontStyle.Regular, GraphicsUnit.Point, 128);
					}
					else if (value >= 400)
					{
						this.Font = new Font("MS UI Gothic", 400, FontStyle.Regular, GraphicsUnit.Point, 128);
					}
					else
					{
						this.Font = new Font("MS UI Gothic", 10.5f, FontStyle.Regular, GraphicsUnit.Point, 128);
					}
				}
            }
        }
        public virtual int pTop { get { return this.Top; } set { this.Top = value; } }
        public virtual int pLeft { get { return this.Left; } set { this.Left = value; } }
        public virtual int InitTop { get; set; }
        public virtual int InitLeft { get; set; }
        public virtual int InitHeight { get; set; }
        public virtual int InitWidth { get; set; }

        /// <summary>
        /// The layout is always saved; the items are saved afterwards only when IsTextSave is true.
        /// </summary>
        public virtual void SaveData(DAOContext con, string header)
        {
            saveAdapt.Save(con, header);
            if (IsTextSave)
				textSaveAdapter.Save(con, header);
        }

        public virtual void LoadData(DAOContext con, string header)
        {
            // Restores in the same order as SaveData, layout first and then the items.
            saveAdapt.Load(con, header);
            if (IsTextSave)
				textSaveAdapter.Load(con, header);
        }
        #region IControlResizable メンバ
        int IControlResizable.Top
        {
            get { return Top; }
            set { Top = value; }
        }

        int IControlResizable.Left
        {
            get { return Left; }
            set { Left = value; }
        }
        #endregion
        #region IControlResizable メンバ
        int IControlResizable.Height
        {
            get { return Height; }
            set { Height = value; }
        }

        int IControlResizable.Width
        {
            get { return Width; }
            set { Width = value; }
        }
        #endregion

        /// <summary>
        /// Each interface's Name member is implemented explicitly and forwards to Control.Name.
        /// </summary>
        string IControlResizable.Name
        {
            get { return Name; }
            set { Name = value; }
        }

        string ITextSavable.Name
        {
            get { return Name; }
            set { Name = value; }
        }
    }
}
