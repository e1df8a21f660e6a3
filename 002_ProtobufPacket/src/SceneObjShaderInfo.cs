/*
 * Keeps a shader name next to each scene material so that the material's shader can later be set
 * back to it by name. SceneObjShaderInfoList stores these pairs, finds them by material reference
 * and restores shaders through RecoverMatShader. The list is enumerated with a hand-written
 * enumerator over its internal list. LightMapInfo separately pairs a mesh renderer with a lightmap
 * index.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

class LightMapInfo
{
    private  MeshRenderer m_MeshRender;
    private  Int32 m_LightMapIndex = -1;
    /// <summary>
    /// The private constructor forces callers to supply both renderer and index.
    /// </summary>
    private LightMapInfo()
    {
    }
    public LightMapInfo(MeshRenderer mesh, Int32 nIdx)
    {
        this.m_MeshRender = mesh;
        this.m_LightMapIndex = nIdx;
    }
    public MeshRenderer MeshRender
    {
        get { return m_MeshRender; }
    }
    public Int32 LightMapIndex
    {
        get { return m_LightMapIndex; }
    }
}
/// <summary>
/// Both values can be replaced after construction through the setters.
/// </summary>
class SceneObjShaderInfo
{
    private Material m_SceneObjMaterial = null;
    private string m_ShaderName;
    private SceneObjShaderInfo()
    {
    }
    public SceneObjShaderInfo(Material mat, string name)
    {
        this.m_SceneObjMaterial = mat;
        this.m_ShaderName = name;
    }
    public Material SceneObjMaterial
    {
        get { return m_SceneObjMaterial; }
        set { this.m_SceneObjMaterial = value; }

    }
    public string ShaderName
    {
        get { return m_ShaderName; }
        set { this.m_ShaderName = value; }

    }
}
/// <summary>
/// Starts before the first item. For a list of two, MoveNext returns true, true and then false, and
/// Current then yields null instead of throwing.
/// </summary>
class SceneObjShaderInfoEnum : IEnumerator
{
    private List<SceneObjShaderInfo> _shaderInfo;

    private Int32 position = -1;

    public SceneObjShaderInfoEnum(List<SceneObjShaderInfo> list)
    {
        _shaderInfo = list;
    }

    public bool MoveNext()
    {
        position++;
        return (position < _shaderInfo.Count);
    }

    public void Reset()
    {
        position = -1;
    }

    public object Current
    {
        get
        {
            if (position < 0 || position >= _shaderInfo.Count)
            {
                return null;
            }
            return _shaderInfo[position];
        }
    }

}

class SceneObjShaderInfoList : IEnumerable
{
    private List<SceneObjShaderInfo> _shaderInfo = new List<SceneObjShaderInfo>();

    public SceneObjShaderInfoList()
    {

    }
    /// <summary>
    /// Null entries are dropped. Duplicates are kept, and lookups return the first match.
    /// </summary>
    public void Add(SceneObjShaderInfo info)
    {
        if (info == null)
        {
            return;
        }
        _shaderInfo.Add(info);
    }
    public Boolean Contains(Material mat)
    {
        if (null == mat)
            return false;
        for (int count = _shaderInfo.Count, i = 0; i < count; i++)
        {
            if (_shaderInfo[i] == null)
                continue;
            if (_shaderInfo[i].SceneObjMaterial == mat)
                return true;
        }
        return false;
    }
    public void Clear()
    {
        _shaderInfo.Clear();
    }
    /// <summary>
    /// Matching uses Unity's object equality, so a destroyed material behaves like null.
    /// </summary>
    public SceneObjShaderInfo GetShaderInfo(Material mat)
    {
        if (null == mat)
            return null;
        for (int count = _shaderInfo.Count, i = 0; i < count; i++)
        {
            if (_shaderInfo[i] == null)
                continue;
            if (_shaderInfo[i].SceneObjMaterial == mat)
                return _shaderInfo[i];
        }
        return null;
    }
    /// <summary>
    /// The shader name comes from the stored entry, not from info.ShaderName. If no entry matches,
    /// the material is left unchanged.
    /// </summary>
    public void RecoverMatShader(SceneObjShaderInfo info)
    {
        if (info == null || null == info.SceneObjMaterial)
        {
            return;
        }
        for (int count = _shaderInfo.Count, i = 0; i < count; i++)
        {
            if (_shaderInfo[i] == null)
                continue;
            if (_shaderInfo[i].SceneObjMaterial == info.SceneObjMaterial)
            {
				info.SceneObjMaterial.shader = Shader.Find(_shaderInfo[i].ShaderName);
                // Alpha is forced to 1 only when the shader exposes _Color, because Material.color
                // reads and writes that property.
                if (info.SceneObjMaterial.HasProperty("_Color"))
                {
                    info.SceneObjMaterial.color = new Color(info.SceneObjMaterial.color.r, info.SceneObjMaterial.color.g, info.SceneObjMaterial.color.b, 1);
                }
                return;
            }
        }
    }
    /// <summary>
    /// Each call returns a new enumerator that reads the live internal list.
    /// </summary>
    public IEnumerator GetEnumerator()
    {
        return (IEnumerator)new SceneObjShaderInfoEnum(_shaderInfo);
    }
}
