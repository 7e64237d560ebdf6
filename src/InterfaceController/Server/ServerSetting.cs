public enum ServerList
{
	InternalServer,//內部主機
	ExternalServer,//外部主機
	MELSADEX_Test_Server,//GTW測試伺服器
	MELSADEX_Server//GTW伺服器
}
