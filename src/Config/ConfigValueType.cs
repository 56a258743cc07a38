namespace Ralnetec.ZALBEVIO.Config
{
    public enum ConfigValueType
    {
        Bool,
        Int,
        Button,
        Filter
    }
}
