/*
 * Reads every field of the machine-state hash and deserializes each value as one CNCEquipmentState
 * JSON object, returning them in the order the hash is enumerated.
 */
using CSRedis;
using Newtonsoft.Json;
using System.Collections.Generic;

namespace Evnerix.Voice.Helper
{
    public class CSRedisHelper : CSRedisBase
    {
        public CSRedisHelper(string connectionString) : base(connectionString)
        {
        }

        public List<CNCEquipmentState> GetCNCEquipmentStates()
        {
            List<CNCEquipmentState> resultInfo = new List<CNCEquipmentState>();
            var jsondata = Client.HGetAll(HashMachineInfo);
            // A field named literally "null" is dropped before parsing; a hash with no fields
            // yields an empty list.
            if (jsondata.ContainsKey("null"))
            {
                jsondata.Remove("null");
            }

            foreach (var kvp in jsondata)
            {
                // A value that is the JSON literal null adds a null entry; malformed JSON throws
                // out of the whole call.
                resultInfo.Add(JsonConvert.DeserializeObject<CNCEquipmentState>(kvp.Value));
            }

            return resultInfo;
        }
    }
}
