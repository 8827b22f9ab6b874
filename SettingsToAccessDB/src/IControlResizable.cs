/*
 * Declares contracts for objects whose position, size and font size can be reset and rescaled, and
 * for objects whose text or size values are saved to and loaded from a DAOs.DAOContext under a
 * header string. The text contract gains a list and selected index in ITextCollectionSavable, and
 * the resizable contract gains the same save/load pair in IControlSizeResizeSavable.
 */
using System.Collections.Generic;
using System.Windows.Forms;

namespace SettingsToAccessDB
{
    public interface IControlResizable
    {
        int Top { get; set; }
        int Left { get; set; }
        int Height { get; set; }
        int Width { get; set; }
        int InitTop { get; set; }
        int InitLeft { get; set; }
        int InitHeight { get; set; }
        int InitWidth { get; set; }
        int pWidth { get; set; }
        int pHeight { get; set; }
        float pFontSize { get; set; }
        int pTop { get; set; }
        int pLeft { get; set; }
        int OrgHeight {get;set;}
        int OrgWidth { get; set; }
        float OrgFontsize { get; set; }
        int OrgTop { get; set; }
        int OrgLeft { get; set; }
        float TuneRatio { get; set; }
        string Ext { get; set; }
        /// <summary>
        /// Name and Ext also appear in ITextSavable, so one class implementing both interfaces
        /// satisfies them with a single Name and a single Ext property.
        /// </summary>
        string Name { get; set; }
        void InitSize();
        void ChangeViewRatio(int ratio);
    }
    public interface ITextSavable
    {
        string Text { get; set; }
        string Name { get; set; }
        string Ext { get; set; }
        /// <summary>
        /// Same signatures as in IControlSizeResizeSavable, so one SaveData/LoadData pair can serve
        /// both interfaces on a class that implements both.
        /// </summary>
        void SaveData(DAOs.DAOContext con, string header);
        void LoadData(DAOs.DAOContext con, string header);
    }
    public interface ITextCollectionSavable:ITextSavable
    {
        System.Collections.IList TextCollection { get; }
        int SelectedIndex { get; set; }
    }
    public interface IControlSizeResizeSavable: IControlResizable
    {
        void SaveData(DAOs.DAOContext con, string header);
        void LoadData(DAOs.DAOContext con, string header);
    }
}
