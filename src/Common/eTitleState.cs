using UnityEngine;

namespace Common
{
    public enum eTitleState
    {
        /// <summary>
        /// INIT is 0, the default, and END is 12. SERVER_ERR, 6, sits inside the sequence rather
        /// than at the end.
        /// </summary>
        INIT = 0,     //초기값.
        VER_CHK,      //버전체크
        SDK_LOGIN,    //sdk로그인
        SERVER_LIST,  //서버 리스트 받아오기
        SERVER_CONNECT_WAIT,  //서버 연결 대기상태
        SERVER_CONNECT,  //서버 연결 대기상태
        SERVER_ERR,     //서버문제.
        SERVER_LOGIN,   //서버 로그인
        SERVER_LOGIN_TOUCH,   //서버로그인 터치기다림.
        SERVER_LOGIN_WAIT,   //서버로그인 완료대기 상태
        DATA_SETTING, //데이터 셋트
        DATA_LOAD, //데이터 로드
        END,            //완료    
    }
}
