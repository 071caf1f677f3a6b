namespace Config_ValueAdd_UserInterface.UIPanels
{
    /// <summary>
    /// Carries the port data plus the step it came from and the step to go to next.
    /// </summary>
    public class PortEmulatorResult
    {
		/// <summary>
		/// 遷移元を判定するenum値
		/// </summary>
		/// <remarks>
		/// caller 外部から呼出し
		/// first 初期画面へ移動
		/// </remarks>
		public enum StepNo { caller, first };
		
		/// <summary>
		/// portData
		/// </summary>
		public PortData data;

		/// <summary>
		/// 現在のステップ
		/// </summary>
		public StepNo currentStep;

		/// <summary>
		/// 移動先のステップ
		/// </summary>
		public StepNo nextStep;


		/// <summary>
		/// コンストラクタ
		/// </summary>
		/// <param name="data_">portData</param>
		/// <param name="current_">current step</param>
		/// <param name="next_">next step</param>
		public PortEmulatorResult(PortData data_, StepNo current_, StepNo next_)
		{
			// Stores the reference as given, with no null check.
			this.data = data_;
			this.currentStep = current_;
			this.nextStep = next_;
		}

    }
}
