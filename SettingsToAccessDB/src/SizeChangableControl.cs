/*
 * Adds view-ratio scaling and layout saving to a plain Control. Each call is forwarded to a
 * ControlResizableAdapter or a SizeSavableAdapter built around this instance. The adapters access
 * the control only through its p*, Org* and Init* properties, and scaling is derived from the Org*
 * values that InitSize captures. InitSize must therefore be called before any ChangeViewRatio.
 */
using System.Windows.Forms;
using SettingsToAccessDB.DAOs;
using System.Drawing;

namespace SettingsToAccessDB
{
	public class SizeChangableControl: Control, SettingsToAccessDB.IControlSizeResizeSavable, SettingsToAccessDB.IControlResizable
	{
        ControlResizableAdapter sizeAdapt;
        SizeSavableAdapter saveAdapt;

		public SizeChangableControl()
		{
			sizeAdapt = new ControlResizableAdapter(this);
			saveAdapt = new SizeSavableAdapter(this);
            // The Ext tag is assigned in the constructor so it is set before any save or load
            // runs.
            Ext = "Button";
		}

		public virtual void ChangeViewRatio(int ratio)
		{
			// Scales the size, position and font from the recorded baseline by ratio percent.
			sizeAdapt.ChangeViewRatio(ratio);
		}

		public virtual void InitSize()
		{
			sizeAdapt.InitSize();
			// The size adapter snapshots first, then the save adapter.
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

		public virtual float TuneRatio
		{
			// The multiplier is held in the size adapter and applied after the percentage.
			get { return sizeAdapt.tuneratio; }
			set { sizeAdapt.tuneratio = value; }
		}
		public virtual string Ext { get; set; }
		public virtual int OrgHeight { get; set; }
		public virtual int OrgWidth { get; set; }
		public virtual float OrgFontsize { get; set; }
		public virtual int OrgTop { get; set; }
		public virtual int OrgLeft { get; set; }
		
		/// <summary>
		/// Height and width pass straight through to the Control properties.
		/// </summary>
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
				// Replaces the font with one at the requested size, using a fixed face and style.
				this.Font = new Font("MS UI Gothic", value, FontStyle.Regular, GraphicsUnit.Point, 128);
				}
				catch(System.Exception)
				{
					// Runs only if the Font constructor throws. A request of 5 or less then
					// becomes 5, 400 or more becomes 400, and anything else becomes 10.5.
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
		
		/// <summary>
		/// These values are kept per control and used by the save adapter.
		/// </summary>
		public virtual int InitTop { get; set; }
		public virtual int InitLeft { get; set; }
		public virtual int InitHeight { get; set; }
		public virtual int InitWidth { get; set; }

        public virtual void SaveData(DAOContext con, string header)
        {
            saveAdapt.Save(con, header);
        }

        public virtual void LoadData(DAOContext con, string header)
        {
            saveAdapt.Load(con, header);
        }
        #region IControlResizable メンバ
        /// <summary>
        /// The explicit interface members map to the Control's Top, Left, Height and Width.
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
