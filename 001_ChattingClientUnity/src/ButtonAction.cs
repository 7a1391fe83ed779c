/// <summary>
/// Values are explicit indices, one per column of an action entry; renumbering changes which column
/// is read.
/// </summary>
internal enum ButtonAction {
	Type			= 0,
	HightLight		= 1,	// 하이라이트 대상
	TextName		= 2,	// 텍스트 이름 스트링타입
	ArrowPositionX	= 3,
	ArrowPositionY	= 4,
	BoxPositionX	= 5,
	BoxPositionY	= 6,
	RootBtnObj		= 7,	//HighLight 대상을 상위 offset 에서 찾을 떄 사용
	ForceFuncName	= 8,
}
