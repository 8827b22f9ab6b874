/*
 * Adds view-ratio scaling, layout persistence and optional saving of its item list to a ComboBox.
 * Scaling goes through a ControlResizableAdapter and layout through a SizeSavableAdapter. The
 * items are exposed through TextCollection for a TextSavableAdapter. Save and load always handle
 * the layout, and they handle the items only when IsTextSave is set. InitSize must run before
 * ChangeViewRatio.
 */
using System.Windows.Forms;
using System.Drawing;
using System.Collections;
using SettingsToAccessDB.DAOs;

namespace SettingsToAccessDB
{
	public class SizeChangableComboBox : ComboBox, SettingsToAccessDB.IControlSizeResizeSavable, SettingsToAccessDB.IControlResizable, SettingsToAccessDB.ITextCollectionSavable, ITextSavable
	{
        ControlResizableAdapter sizeAdapt;
        SizeSavableAdapter saveAdapt;
        TextSavableAdapter textSaveAdapt;
        /// <summary>
        /// Defaults to false, so the items are skipped until a caller enables text saving.
        /// </summary>
        bool isTextSave;

		public SizeChangableComboBox()
		{
			sizeAdapt = new ControlResizableAdapter(this);
			saveAdapt = new SizeSavableAdapter(this);
			// The text adapter receives this instance and reaches the items through
			// TextCollection.
			textSaveAdapt = new TextSavableAdapter(this);
			Ext = "ComboBox";
		}

        public virtual IList TextCollection
        {
            // The live Items collection is returned, so whatever the text adapter loads changes
            // the list directly.
            get { return this.Items; }
        }

        public virtual bool IsTextSave 
        {
            get { return isTextSave; }
            set { isTextSave = value; }
        }

		public virtual void ChangeViewRatio(int ratio)
		{
			sizeAdapt.ChangeViewRatio(ratio);
		}

		public virtual void InitSize()
		{
			// Snapshots the layout in both adapters, giving the baseline for scaling.
			sizeAdapt.InitSize();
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
		/// Forwards to the size adapter's multiplier, which ChangeViewRatio applies after the ratio
		/// percentage.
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
				try{
				// Rebuilds the font at the requested size with a fixed face and style.
				this.Font = new Font("MS UI Gothic", value, FontStyle.Regular, GraphicsUnit.Point, 128);
				}
				catch(System.Exception)
				{
					// If construction throws, the size falls back to 5 for a request of 5 or less,
					// 400 for 400 or more, and 10.5 otherwise.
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
		/// The layout is written first; the item list follows only when IsTextSave is true.
		/// </summary>
		public virtual void SaveData(DAOContext con, string header)
		{
			saveAdapt.Save(con, header);
			if (IsTextSave)
				textSaveAdapt.Save(con, header);
		}

		public virtual void LoadData(DAOContext con, string header)
		{
			// Loads in the same order as SaveData, so the layout is restored before the items.
			saveAdapt.Load(con, header);
			if (IsTextSave)
				textSaveAdapt.Load(con, header);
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

        string IControlResizable.Name
        {
            get { return Name; }
            set { Name = value; }
        }

        /// <summary>
        /// Both interfaces declare Name, and each explicit implementation forwards to Control.Name.
        /// </summary>
        string ITextSavable.Name
        {
            get { return Name; }
            set { Name = value; }
        }
    }
}
