namespace IXROTRO.AdminSoft.Bbs {
    
    
    public partial class BbsTypeSetting {
    }
}
