using LitJson;
using UnityEngine;

namespace Brasalix.Network
{
    /// <summary>
    /// Values after None are implicit, so inserting or reordering members changes the numbers of
    /// the channels that follow.
    /// </summary>
    public enum ServiceChannel {
        None        = 0,
        GooglePlay,
        AppStore,
        CultureLand,    // PC - game.cultureland.co.kr
        OneStore,       // 원스토어
    };

    /// <summary>
    /// Numbered implicitly from GameConfig = 0, so inserting a member in the middle renumbers every
    /// later API.
    /// </summary>
    public enum BrasalixHttpApi {
        GameConfig = 0,                 // 게임 설정 정보 조회
        GameNoticeCount,                // 게임 공지사항ㅌ 총 건수 조회
        UserDataGet,                    // 사용자 데이터 조회
        UserDataIncrease,               // 사용자 데이터 증가
        UserDataDecrease,               // 사용자 데이터 감소
        InappVerify,                    // 게임내 결제 검증
        InappPurchasedList,             // 게임내 결제 목록 조회
        MessageList,                    // 사용자 우편함 목록
        MessageSend,                    // 사용자 우편함 발송
        MessageReceive,                 // 사용자 우편함 수령
        CouponRegist,                   // 쿠폰 등록
        GameSave,                       // 게임 저장
        GameLoad,                       // 게임 로드
        RankFame,                       // 랭킹 명예의 전당 조회
        Notice,                         // 공지사항 조회
        LogWrite,                       // 로그 기록
    };

    /// <summary>
    /// OK is 1 and CANCELED is 0, so success is the only positive code; every failure is negative.
    /// </summary>
    public enum StatusCode {        
        OK                              = 1,        

        CANCELED                        = 0,        
        ERROR                           = -1,

        ERROR_PARAM                     = -100,
        ERROR_MANTENENCE                = -777,

        ERROR_DB                        = -1000,
        ERROR_REDIS                     = -2000,

        /// <summary>
        /// Failures are banded by area: -10000 messages, -20000 receipt verification, -30000
        /// coupons.
        /// </summary>
        ERROR_MESSAGE_NOT_EXIST         = -10000,
        ERROR_MESSAGE_ALREADY_REMOVED   = -10001,
        ERROR_MESSAGE_ALREADY_REWARDED  = -10002,

        ERROR_VERIFICATION_CHANNEL_NOT_EXIST = -20000,
        ERROR_VERIFICATION_FAIL             = -20001,
        ERROR_VERIFICATION_RECEIPT          = -20002,
        ERROR_VERIFICATION_ALREADY_VERIFIED = -20003,

        ERROR_COUPON_EVENT_NOT_EXIST        = -30000,
        ERROR_COUPON_NOT_EXIST              = -30001,
        ERROR_COUPON_ALREADY_USED           = -30002,
        ERROR_COUPON_FORMAT                 = -30003,
    }
}
