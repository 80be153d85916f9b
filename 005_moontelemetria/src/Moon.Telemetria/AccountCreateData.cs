/*
 * Account creation telemetry record that carries only the shared BaseData fields.
 */
using Newtonsoft.Json;

namespace Moon.Telemetria
{
    public class AccountCreateData : BaseData
    {
        public AccountCreateData()
        {
        }
    }
}
