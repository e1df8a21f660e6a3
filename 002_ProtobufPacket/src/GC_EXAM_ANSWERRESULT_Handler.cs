/*
 * Passes the exam answer result packet unchanged to ExamData.UpdateAnswerResult.
 */
using Network;

public class GC_EXAM_ANSWERRESULT_Handler 
{     
    public static void ReceivePacket(ProtobufPacket.GC_EXAM_ANSWERRESULT packet)
    {
        ExamData.UpdateAnswerResult(packet);
    }		    	   
}
