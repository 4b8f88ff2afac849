/*
 * Enumerations for request actions, reply statuses and termination reasons. None sets explicit
 * values, so each numbers from zero in declared order.
 */
namespace Master
{
    enum ACTION
    {
        GET_SESSIONKEY,
        GET_CONFIRMSESSION,
        GET_MASTERSERVER_LIST,
        GET_GAMESERVER_LIST,
        UPDATE_GAMESTERVER,
        UPDATE_PLAYER,
        UPLOAD_GAME_STATS,
        FIND_PLAYER,
        /// <summary>
        /// As the last member, UNKNOWN has the value eight.
        /// </summary>
        UNKNOWN
    }

    enum STATUS
    {
        OK,
        PLAYER_ALREADY_EXISTS,
        BAD_AUTH,
        INVALID_TOKEN,
        INVALID_KEY,
        RESEND,
        ERROR
    }
    enum TERMINATIONREASON
    {
        SERVER_SHUTDOWN,
        SERVER_GAMEOVER,
        SERVER_VOTEGAMEOVER,
        UNKOWN,
    }
}
