namespace Personnel
{
    /// <summary>
    /// 招聘网站
    /// </summary>
    public enum PersonnelWebSite
    {
        Chinahr,
        Xgzrc
    }
}
