/*
 * Contract for one native ad: title, description and image URLs, plus exposure, click and destroy
 * calls.
 */
namespace welvabex
{

    public interface NativeAdData
    {

        string getTitle();

        string getDesc();

        string getIconUrl();

        string getImgUrl();

        string getLogoUrl();

        // 曝光
        void onExposured();

        // 点击
        void onClicked();

        // 销毁
        void destroy();

    }
}
