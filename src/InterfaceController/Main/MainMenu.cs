public enum MenuState
    {
		/// <summary>
		/// 正常情況
		/// </summary>
		Nomarl,
		
		/// <summary>
		/// 回到首頁
		/// </summary>
		ReturnHome,
		
		/// <summary>
		/// 回到前一頁
		/// </summary>   
        Return
    } 
