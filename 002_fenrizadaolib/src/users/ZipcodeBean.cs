/*
 * Plain value type holding one zip code record: an id, the code and its address fields.
 */
namespace fenriza.daolib.users
{
    public struct ZipcodeBean
    {
        public int id;
        public string zipcode;
        public string sido;
        public string gugun;
        public string dong;
        public string ri;
        public string bunji;
    }
}
