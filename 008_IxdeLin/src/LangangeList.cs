namespace IxdeLin
{
    class LangangeList
    {
    }
}
