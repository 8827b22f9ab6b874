using System.Collections;
using System.Collections.Generic;
using SettingsToAccessDB.DAOs;

namespace SettingsToAccessDB
{
    public interface ICanBeSave
    {
        void LoadData(DAOContext con, string header);
        void SaveData(DAOContext con, string header);
    }

    public interface ICanBeSaveCollection
    {
        void LoadCollection(DAOContext con, string header, string propertyName);
        void SaveCollection(DAOContext con, string header, string propertyName);
    }

    public interface IControlSizeResizeSavable : IControlResizable, ICanBeSave, IColorFontSavable
    {
    }

    public interface IColorFontSavable
    {
        string Ext { get; set; }
    }

    public interface ITextSavable
    {
        string Ext { get; set; }
        string Text { get; set; }
        string Name { get; set; }
    }

    public interface ITextCollectionSavable
    {
        string Ext { get; set; }
        IList TextCollection { get; }
        int SelectedIndex { get; set; }
        string Name { get; set; }
    }
}
