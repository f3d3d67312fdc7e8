/*
 * Wraps the list of stage specs together with a version number.
 */
using System.Collections.Generic;

namespace ProtoBufClientData
{
    public class StageSpecInfo
    {
        public List<StageSpec> Specs;
        public int version;
    }
}
