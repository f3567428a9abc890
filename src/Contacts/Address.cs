namespace Contacts
{
    struct Address
    {
        public string Street;
        public string City;
        public string Region;
        public string Country;
    }
}
