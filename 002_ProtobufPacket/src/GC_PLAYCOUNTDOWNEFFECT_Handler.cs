/// <summary>
/// Shows the countdown window when this packet arrives, with a finish callback whose body is empty.
/// </summary>
public class GC_PLAYCOUNTDOWNEFFECT_Handler
{
    public static void ReceivePacket(ProtobufPacket.GC_PLAYCOUNTDOWNEFFECT packet)
    {
        //开始pvp战斗倒计时特效，需求图片资源显示倒计时
        CountDownWindow.ShowCountDown(new CountDownWindow.DelegateFinish(DelegateCountDownFinish));
    }

    public static void DelegateCountDownFinish()
    {
    }
}
