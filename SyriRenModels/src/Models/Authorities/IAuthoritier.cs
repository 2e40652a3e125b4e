namespace SyriRenModels.Models.Authorities
{
    /// <summary>
    /// 权限
    /// </summary>
    public interface IAuthoritier
    {
    }
}
