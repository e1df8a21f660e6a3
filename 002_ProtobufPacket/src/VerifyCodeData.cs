/*
 * Holds the latest verification-code challenge from the server: a type id, a question text and an
 * ordered list of answer characters, each with a rotation value. Each sync clears the old data
 * before copying the packet's nodes in order.
 */
using System.Collections.Generic;
using Games.GlobeDefine;
using Games.Table;
using UnityEngine;

public class VerifyCodeData
{
    public struct AnswerNode
    {
        public string answerChar;
        public float rotate;
    }

    private int m_typeId;
    private string m_question;
    List<AnswerNode> m_answerList = new List<AnswerNode>();

    public List<AnswerNode> answerNodeList
    {
        get
        {
            return m_answerList;
        }
    }

    public string question 
    {
        get
        {
            return m_question;
        }
    }

    public int typeId
    {
        get
        {
            return m_typeId;
        }
    }


    /// <summary>
    /// Resets to the empty state, with typeId set to -1.
    /// </summary>
    public void ClearData()
    {
        m_typeId = -1;
        m_question = string.Empty;
        m_answerList.Clear();
    }

    public void SyncVerifyCodeData(ProtobufPacket.GC_VERIFYCODE_SYNC info)
    {
        ClearData();
        m_typeId = info.typeId;
        m_question = info.question;
        foreach (var it in info.verifyNode)
        {
            AnswerNode answerNode;
            answerNode = new AnswerNode();
            answerNode.answerChar = it.answer;
            answerNode.rotate = it.rotate;
            m_answerList.Add(answerNode);
        }
    }
}
