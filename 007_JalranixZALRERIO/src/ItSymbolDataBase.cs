/*
 * Serializable data contract type whose getXDataType override always reports XDataType.SymbolBase
 * as its data kind.
 */
using System;
using System.Runtime.Serialization;

namespace Jalranix.ZALRERIO
{
    [DataContract]
    [Serializable]
    public class ItSymbolDataBase : ItGenericObjectData
    {
        public override XDataType getXDataType()
        {
            return XDataType.SymbolBase;
        }
    }
}
