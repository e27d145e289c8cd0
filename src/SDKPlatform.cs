/// <summary>
/// The channels a build may target. The static CUR_PLATFORM picks one and defaults to yijie, the
/// zero value.
/// </summary>
public enum SDKPlatformType
{
    yijie, uc, Quick, XyzzBaidu, baidu, ljapp, syg, TanWan, LeWan, huawei, mi, qihoo, CyQQ, LsyQQ, XyzzQQ, LxQQ,
    QQ, Vivo, OPPO, mumayi, YY, JjEfun, EFun, dayu, JiuBang, shenqi, WeiUU, yyw, soha
}

public class SDKPlatform
{
    public static SDKPlatformType CUR_PLATFORM; // the build's channel
}
