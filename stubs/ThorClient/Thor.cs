// Stand-in for the climate server's client library. No climate server can be reached from here,
// so every call answers that the product key and serial number are not entitled to the service.
namespace ThorClient
{
    public class ThorException : System.Exception
    {
        public ThorException(string message) : base(message) { }
    }

    public class Thor
    {
        private readonly string _productKey;
        private readonly string _serialNo;

        public Thor(string productKey, string hashValue, string serialNo)
        {
            _productKey = productKey;
            _serialNo = serialNo;
        }

        public ThorReference.Station[] GetStations(float latitude, float longitude, int maxStations, int startYear)
        {
            throw NotEntitled();
        }

        public ThorReference.LoadCalcWx GetLoadCalcWx(int stationId, int year)
        {
            throw NotEntitled();
        }

        private ThorException NotEntitled()
        {
            return new ThorException(string.Format("Product '{0}' with serial number '{1}' is not entitled to the climate server.", _productKey, _serialNo));
        }
    }
}

namespace ThorClient.ThorReference
{
    public class Station
    {
        public int? stationId;
        public float? stationLat;
        public float? stationLon;
        public float? distance;
        public float? elevation;
        public int[] dataYears;
    }

    public class LoadCalcWx
    {
        public double[] coolingDryBulb;
        public double[] coolingWetBulb;
        public double[] meanDailyRange;
        public float elevation;
        public double heatingDryBulb;
        public double clearness;
    }
}
