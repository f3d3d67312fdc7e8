/*
 * Holds a stage's clear conditions as a map from int keys to int values.
 */
using System.Collections.Generic;

namespace ProtoBufClientData
{
    public class ClearCondition
    {
        public Dictionary<int, int> m_clearConditionDictionary;
    }
}
