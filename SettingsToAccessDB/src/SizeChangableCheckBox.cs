/*
 * Adds view-ratio scaling and layout persistence to a CheckBox. Resizing is forwarded to a
 * ControlResizableAdapter and saving to a SizeSavableAdapter, both constructed around this
 * instance. The adapters read and write the checkbox through the p* properties, so scaling works
 * from the Org* values that InitSize records. InitSize must therefore run before ChangeViewRatio.
 */
using System.Windows.Forms;
using SettingsToAccessDB.DAOs;

namespace SettingsToAccessDB
{
	public class SizeChangableCheckBox : CheckBox, SettingsToAccessDB.IControlSizeResizeSavable, SettingsToAccessDB.IControlResizable
	{
        ControlResizableAdapter sizeAdapt;
        SizeSavableAdapter saveAdapt;

		public SizeChangableCheckBox()
		{
			sizeAdapt = new ControlResizableAdapter(this);
			saveAdapt = new SizeSavableAdapter(this);
			// The tag is set in the constructor so it is in place before any save or load call.
			Ext = "CheckBox";
		}

		public virtual void ResetTopLeft(DAOContext con, string header)
		{
			// All reset and persistence work is delegated to the save adapter with the given
			// connection and header.
			saveAdapt.ResetTopLeft(con, header);
		}

		public virtual void ResetTopLeftHeightWidth(DAOContext con, string header)
		{
			saveAdapt.ResetTopLeftHeightWidth(con, header);
		}

		public virtual void ChangeViewRatio(int ratio)
		{
			sizeAdapt.ChangeViewRatio(ratio);
		}

		public virtual void InitSize()
		{
			// Records the baseline in the size adapter first, then in the save adapter.
			sizeAdapt.InitSize();
			saveAdapt.InitSize();
		}

        /// <summary>
        /// Multiplier kept in the size adapter and applied after the ratio percentage when scaling.
        /// </summary>
        public virtual float TuneRatio
        {
            get { return sizeAdapt.tuneratio; }
            set { sizeAdapt.tuneratio = value; }
        }
		public virtual string Ext { get; set; }
		/// <summary>
		/// Baseline values written by InitSize; ChangeViewRatio scales from these rather than from
		/// the current size.
		/// </summary>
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
				// Builds a new font at the requested size with a fixed face, regular style and
				// point units.
				this.Font = new System.Drawing.Font("MS UI Gothic", value, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 128);
				}
				catch(System.Exception)
				{
					// Reached only when the Font constructor throws. The fallback then depends on
					// the request: up to 5 gives 5, from 400 up gives 400, and otherwise 10.5. For
					// example, a request of 0 gives 5.
					if (value <= 5)
					{
						this.Font = new System.Drawing.Font("MS UI Gothic", 5, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 128);
					}
					else if (value >= 400)
					{
						this.Font = new System.Drawing.Font("MS UI Gothic", 400, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 128);
					}
					else
					{
						this.Font = new System.Drawing.Font("MS UI Gothic", 10.5f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 128);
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

        public virtual void SaveData(DAOContext con, string header)
        {
            // Only the layout is persisted; the checkbox does not save its text.
            saveAdapt.Save(con, header);
        }

        public virtual void LoadData(DAOContext con, string header)
        {
            saveAdapt.Load(con, header);
        }
        #region IControlResizable メンバ
        /// <summary>
        /// These explicit interface members forward to the inherited Control properties.
        /// </summary>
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
    }
}
