/*
 * Declares two interfaces: one for reading, writing and checking completeness of named properties,
 * the other for saving and restoring state as XML strings.
 */
using System;

namespace ATVINTERFACESLib
{
    public interface IATVObject
    {
        Boolean IsComplete();
        object GetProperty(string propertyName);
        void SetProperty(string propertyName, object property);
    }

    public interface IATVPersistence
    {
        void LoadFromXMLString(string XMLString);
        string SaveToXMLString();
    }
}
