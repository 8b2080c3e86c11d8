namespace NewInsManager.Screen.Base
{
    /// <summary>
    /// 메인 화면의 탭에 열리는 화면의 기본 클래스
    /// </summary>
    public class FormScreenBase : ScreenBase
    {
        public override SCREEN_TYPE GetScreenType()
        {
            return SCREEN_TYPE.FORM;
        }
    }
}
