/*
 * Declares contracts for objects that load and save their state through a DAOContext under a
 * header string. One contract is a collection variant that also takes a property name, and another
 * exposes an Ext value.
 */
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

    public interface IColorFontSavable
    {
        string Ext { get; set; }
    }
}
