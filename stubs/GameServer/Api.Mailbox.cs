// Stand-in for the game server: the mailbox group's calls. A mail sent goes into the recipient's received mails and
// the sender's sent ones (Player.Mail.cs); each is listed with the other player's entry.
using System;
using System.Collections;
using System.Collections.Generic;

namespace GameServer
{
    partial class Api
    {
        // FriendListRoot.SendMail: the recipient is not a player of this server.
        const int mailNoRecipient_g = -3;

        int nextMailId_ = 1;

        // The received mails: {id: {from_id, the sender's entry, message, created_at, read}}.
        [Call("mailbox/get_list")]
        Dictionary<string, object> mailboxGetList(Player player, Dictionary<string, object> param)
        {
            return new Dictionary<string, object> { { "received", mails(player.mailsReceived, "from_id") } };
        }

        // The sent mails: {id: {to_id, the recipient's entry, message, created_at}}.
        [Call("mailbox/get_sent")]
        Dictionary<string, object> mailboxGetSent(Player player, Dictionary<string, object> param)
        {
            return new Dictionary<string, object> { { "sent", mails(player.mailsSent, "to_id") } };
        }

        // Sends a mail (to_id, message).
        [Call("mailbox/send")]
        Dictionary<string, object> mailboxSend(Player player, Dictionary<string, object> param)
        {
            Player to = FindPlayer(Convert.ToString(param["to_id"]));
            if (to == null) return new Dictionary<string, object> { { "result", mailNoRecipient_g } };
            string message = Convert.ToString(param["message"]);
            long time = now();
            int id = nextMailId_++;
            to.mailsReceived[id] = new Player.Mail { id = id, otherId = player.userId, message = message, createdAt = time };
            player.mailsSent[id] = new Player.Mail { id = id, otherId = to.userId, message = message, createdAt = time, read = true };
            return new Dictionary<string, object>();
        }

        // Marks received mails read (mailbox_id: one id or a list).
        [Call("mailbox/read")]
        Dictionary<string, object> mailboxRead(Player player, Dictionary<string, object> param)
        {
            foreach (int id in callIds(param["mailbox_id"]))
            {
                Player.Mail mail;
                if (player.mailsReceived.TryGetValue(id, out mail)) mail.read = true;
            }
            return new Dictionary<string, object>();
        }

        // Deletes received mails (mailbox_id) or sent ones (sendbox_id).
        [Call("mailbox/delete")]
        Dictionary<string, object> mailboxDelete(Player player, Dictionary<string, object> param)
        {
            bool received = param.ContainsKey("mailbox_id");
            SortedDictionary<int, Player.Mail> box = received ? player.mailsReceived : player.mailsSent;
            foreach (int id in callIds(param[received ? "mailbox_id" : "sendbox_id"])) box.Remove(id);
            return new Dictionary<string, object>();
        }

        Dictionary<string, object> mails(SortedDictionary<int, Player.Mail> box, string otherField)
        {
            Dictionary<string, object> list = new Dictionary<string, object>();
            foreach (Player.Mail mail in box.Values)
            {
                Player other = FindPlayer(mail.otherId);
                Dictionary<string, object> entry = other != null ? other.Entry() : new Dictionary<string, object>();
                entry[otherField] = int.Parse(mail.otherId);
                entry["message"] = mail.message;
                entry["created_at"] = mail.createdAt;
                entry["read"] = mail.read ? 1 : 0;
                if (mail.invitedId > 0) entry["invited_id"] = mail.invitedId;
                list[mail.id.ToString()] = entry;
            }
            return list;
        }
    }
}
