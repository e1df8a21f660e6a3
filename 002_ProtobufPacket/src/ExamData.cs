using ProtobufPacket;

/// <summary>
/// The quiz event (答题): its state and current question as the server updates them, and the
/// player's running result.
/// </summary>
public class ExamData
{
	public const int STATE_CLOSE = 0;
	public const int STATE_OPEN = 1;

	public static int m_nState = STATE_CLOSE;
	public static int m_nQuestionID = -1;
	public static int m_nQuestionIndex = 0;
	public static int m_nEndTime = 0;
	public static int m_nRightCount = 0;
	public static int m_nScore = 0;
	public static bool m_bLastAnswerRight = false;

	public static bool IsOpen()
	{
		return m_nState == STATE_OPEN;
	}

	// A new state; closing the quiz forgets the question and the result.
	public static void UpdateState(GC_EXAM_UPDATESTATE packet)
	{
		m_nState = packet.state;
		m_nQuestionID = packet.questionID;
		m_nQuestionIndex = packet.questionIndex;
		m_nEndTime = packet.endTime;
		if (m_nState == STATE_CLOSE)
		{
			m_nQuestionID = -1;
			m_nQuestionIndex = 0;
			m_nRightCount = 0;
			m_nScore = 0;
		}
	}

	public static void UpdateAnswerResult(GC_EXAM_ANSWERRESULT packet)
	{
		m_bLastAnswerRight = packet.isRight;
		m_nScore = packet.score;
		if (packet.isRight)
		{
			m_nRightCount++;
		}
	}
}
