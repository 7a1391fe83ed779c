using System;
using System.Xml.XPath;
using System.Xml.Schema;
using System.IO;
using System.Reflection;
using UnityEngine;

//Data를 담을 파일
public class StringTableLoader
{
	//원래 언어별 테이블을 읽는함수 였지만 언어테이블상 모든언어를 지원하는 구조로 변경하면서, 전부다 읽도록 변경하였다.
    public static void Init()
    {

        // Loads the info table that maps each source table to its string table and translated
        // columns.
        DataTable.LoadTableFromPCForOtherClass("StringTableInfo", "StringTableInfoTable");
    }

    public static bool IsLoaded()
    {
        return Table<StringTableInfoTable, StringTableInfoProperty>.IsTableLoaded;
    }


	/// <summary>
	/// Example: "en" gives "Resources/XML/en/".
	/// </summary>
	static string GetResourceFolder(string strLangCode_)
	{
        return string.Concat("Resources/XML/", strLangCode_, "/");
	}

    //스트링 테이블을 하나를 얻어와 파싱후 메모리 테이블에 적재한다.
    public static void Load(string strTableName_, string strLangCode_)
    {
        TextAsset txt = null;
		string strPath = null;

        string strFolder = GetResourceFolder(strLangCode_);   // 로우 패스

		// Example: table "Item" with "en" becomes "Resources/XML/en/Item_en".
		strPath = strFolder + strTableName_ + "_" + strLangCode_;

		if (DataTable.externalresource) {
						//resource에 파일경로를 지정할 때 .xml을 붙여 주기
            strPath = string.Concat(strPath, ".xml");
						// A missing file throws here; on an exception fs is not closed.
						FileStream fs = new FileStream (strPath, FileMode.Open);
						DataTable.InitializeTable (fs, strTableName_);
						fs.Close ();
				} else {
						txt = SingletonMonoBehaviour<ResourceGlobalDownLoader>.Instance.RetrieveObject<TextAsset> (strPath);

						if (null != txt) {
								DataTable.InitializeTable (txt.ToString (), strTableName_);
						}
				}
    }

	/// <summary>
	/// String테이블인포 테이블인지 확인한다.
	/// StringTableInfoTable이 아니면 false
	/// StringTableInfoTable이면 Info테이블에 해당 stirngtable이 존재하면 true, 없으면 false
	/// </summary>
	/// <param name="strTableName_"></param>
	public static bool IsIn(string strTableName_)
	{
        // True when any info row names this table as its source.
        return null != Table<StringTableInfoTable, StringTableInfoProperty>.TableList.Find(x => x.SrcTableName == strTableName_) ? true : false;
    }

    /// <summary>
    /// SrcTable을 언어에 맞춰 로드하고 연결한다.
    /// </summary>
    /// <param name="strSrcTableName_"></param>
    public static void LoadAndLink(string strSrcTableName_,string strLangCode_)
    {
        if (Table<StringTableInfoTable, StringTableInfoProperty>.IsTableLoaded == false)
            return;

		TextAsset txt = null;
		string strPath = null;

        //Src -> StringInfoTable
        //연결되어 있는 StringTable의 이름을 S얻어온다.

        string strFolder = GetResourceFolder(strLangCode_);   // 로우 패스

        foreach (StringTableInfoProperty oInfo_ in Table<StringTableInfoTable, StringTableInfoProperty>.TableList )
        {
            if (oInfo_.SrcTableName == strSrcTableName_)
            {
                //StringTable을 로드

				strPath = strFolder + oInfo_.StringTableName + "_" + strLangCode_;

				if (DataTable.externalresource) {
									//resource에 파일경로를 지정할 때 .xml을 붙여 주기

                        strPath = string.Concat(strPath, ".xml");

										FileStream fs = new FileStream (strPath, FileMode.Open);
										DataTable.InitializeTable (fs, "StringTable");
										fs.Close ();

								} else {
										txt = SingletonMonoBehaviour<ResourceGlobalDownLoader>.Instance.RetrieveObject<TextAsset> (strPath);
										// Unlike Load, a null asset throws here; the table is
										// always registered as "StringTable", since the link step
										// reads only that table.
										DataTable.InitializeTable (txt.ToString (), "StringTable");
								}

				//연결   //=>StringTable
				LinkStringData(oInfo_);

				//StringTable을 언로드 시킨다.
				Table<StringTable, StringTableProperty>.Clear();
				// Only the first info row for the source table is used.
				break;
			}
		}
	}

    /// <summary>
    /// 현재 연결되어 있는 StringTable을 언어에 맞게 전부 로드 하고 연결한다.
    /// </summary>
    public static void LoadAndLink(string strLangCode_)
    {
        if (Table<StringTableInfoTable, StringTableInfoProperty>.IsTableLoaded == false)
            return;

		TextAsset txt = null;
		string strPath = null;
		
        //Src -> StringInfoTable
        //연결되어 있는 StringTable의 이름을 S얻어온다.
        
        string strFolder = GetResourceFolder(strLangCode_);   // 로우 패스

		foreach( StringTableInfoProperty oInfo_ in Table<StringTableInfoTable, StringTableInfoProperty>.TableList)
		{
			//StringTable을 로드

			strPath = strFolder + oInfo_.StringTableName + "_" + strLangCode_;

			if (DataTable.externalresource) {
				//resource에 파일경로를 지정할 때 .xml을 붙여 주기
                
                strPath = string.Concat(strPath, ".xml");

				FileStream fs = new FileStream (strPath, FileMode.Open);
				DataTable.InitializeTable (fs, "StringTable");
				fs.Close ();
			} else {
                txt = SingletonMonoBehaviour<ResourceGlobalDownLoader>.Instance.RetrieveObject<TextAsset>(strPath);
                DataTable.InitializeTable(txt.ToString(), "StringTable");
            }

			//연결   //=>StringTable
			LinkStringData(oInfo_);

			//StringTable을 언로드 시킨다.
			Table<StringTable, StringTableProperty>.Clear();
		}
	}
    
	/// <summary>
	/// 로드되어 있는 String 테이블을 언로드 시킨다.
	/// </summary>
	public static void InvokeClearForTable()
	{
        //로드 되어 있는 StringTable 갯수만큼 테이블을 언로드시킨다.
        foreach( StringTableInfoProperty oInfo_ in Table<StringTableInfoTable, StringTableInfoProperty>.TableList)
		{
			//동적 테이블 타입 string 테이블들을 언로드 한다. (SrcTable 사용하지 않는다. stringTableForWin, stringTableForAndroid, stringTableForIOS)
			Assembly assembly = Assembly.GetExecutingAssembly();
            // SrcTableName must match a type name in this assembly; if it does not, type is null
            // and the next line throws.
            Type type = assembly.GetType(oInfo_.SrcTableName);

			MethodInfo m_info = type.GetMethod("Clear", BindingFlags.Public | BindingFlags.Static);

			//DataTable을 상속받은 클래스의 메소드 이거나 Outer 클래스의 메소드 이다.
			if( m_info == null)
				m_info = type.BaseType.GetMethod("Clear", BindingFlags.Public | BindingFlags.Static);

			//즉 찾아도 메소드가 존재하지 않는다.
			if(m_info == null)
				continue;

			m_info.Invoke(null, null);

		}
        //StringTableInfo 다 읽었으므로 클리어 한다.
        Table<StringTableInfoTable, StringTableInfoProperty>.Clear();
	}

	/// <summary>
	/// 연결 시켜 Data를 전부 대체 시킨다.
	/// </summary>
	static void LinkStringData(StringTableInfoProperty oInfo_)
    {
		//SrcTable에 등록되어 있는 모든 데이터를 얻어온다.
		Assembly assembly = Assembly.GetExecutingAssembly();
        // Looks up the Table base type first, then the type itself, since the static helpers may
        // be declared on either.
        Type type = assembly.GetType(oInfo_.SrcTableName);

		//SrcTable의 GetPropertyCount 함수를 통해 row의 갯수를 얻어온다.
		//다음 row들 중에서 column과 연결된 string들을 type 에 대한 Reflection을 이용해서 교체 시킨다.		

		MethodInfo methodInfoForCount = type.BaseType.GetMethod("GetPropertyCount", BindingFlags.Public | BindingFlags.Static);

		MethodInfo methodInfoForProperty = type.BaseType.GetMethod("GetPropertyByIndex", BindingFlags.Public | BindingFlags.Static);
			
		//DataTable을 상속받은 클래스의 메소드 이거나 Outer 클래스의 메소드 이다.
		if (methodInfoForCount == null)
						methodInfoForCount = type.GetMethod ("GetPropertyCount", BindingFlags.Public | BindingFlags.Static);
				

		if (methodInfoForProperty == null)
						methodInfoForProperty = type.GetMethod ("GetPropertyByIndex", BindingFlags.Public | BindingFlags.Static);
			
		//즉 찾아도 메소드가 존재하지 않는다.
		if (methodInfoForCount == null || methodInfoForProperty == null)
						return;

		int nCount = (int)methodInfoForCount.Invoke (null, null);

		for(int i = 0; i < nCount; i ++)
		{
			// Rows are changed in place: each linked column holds a numeric string key and is
			// replaced by the translated text.
			PropertyInterface propertyInterface = (PropertyInterface)methodInfoForProperty.Invoke(null, new object[]{i});

			Type classType = propertyInterface.GetType();

			for(int j = 0; j < oInfo_.columnLinkInfo.Count; j ++)
			{
				//번역대상 Column 필드 획득
				FieldInfo field = classType.GetField(oInfo_.columnLinkInfo[j].Column);

				//혹시나 null을 참조하는 경우에 대한 예외 처리
				if(field == null)
				{
					continue;
				}

				//StringKey 획득
				string strKey = (string)field.GetValue(propertyInterface);

				//StringKey가 없으면 );
				if(string.IsNullOrEmpty(strKey))
				{
					continue;
				}

				//StringTable 획득
				StringTableProperty stringTableProp = null;

                // int.Parse throws on a key that is not numeric, which ends the whole link pass.
                stringTableProp = Table<StringTable, StringTableProperty>.GetProperty(int.Parse(strKey));
               
                if(null == stringTableProp)
                 {
                        continue;
                 }
                  	//StringKey로 StringTable에서 StringTable획득
                  	//치환!!! GlobalLanguageMgr에서 갱신될 때 사용한다.
                    field.SetValue(propertyInterface, stringTableProp.Data); 
                 
			}
		}
	}

}
