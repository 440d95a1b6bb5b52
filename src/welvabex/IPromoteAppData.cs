namespace welvabex
{
	/// <summary>
	/// Each getter describes one promoted app, whose icon is offered both as a URL and as a local
	/// path.
	/// </summary>
	public interface IPromoteAppData
	{
        //获取推广热区应用的标题
        string getTitle();

        //获取推广热区应用的描述
        string getDesc();

        //获取推广热区应用的位置描述
        string getPosition();

        //获取推广热区应用的icon url
        string getIconUrl();

        //获取推广热区应用的icon 本地图片保存位置
        string getIconPath();

        // 点击 打开应用商店应用详情页，物料的rv参数
        bool open();
    }
}
