namespace Profiles
{
    struct Person
    {
        public string Label;
        public string Phone;
        public string Email;
    }
}
