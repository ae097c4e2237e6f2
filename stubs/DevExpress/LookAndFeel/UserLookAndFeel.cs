// Stand-in for DevExpress.LookAndFeel.UserLookAndFeel: the chosen skin is kept and nothing more.
namespace DevExpress.LookAndFeel
{
    public class UserLookAndFeel
    {
        public static UserLookAndFeel Default { get; } = new UserLookAndFeel();
        public string SkinName { get; set; } = "";
        public void SetSkinStyle(string skinName) { SkinName = skinName; }
    }
}
