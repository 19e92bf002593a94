using Infralution.Controls.VirtualTree;
using Infralution.Controls;
using ZenraVo.BLL;
using ZenraVo.CTR.Properties;

namespace ZenraVo.CTR
{
}
