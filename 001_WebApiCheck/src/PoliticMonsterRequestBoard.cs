/*
 * Keeps a shared board of up to 30 help requests that monsters post and other monsters take. A
 * monster posts a cover-fire request with a target; the request is either created around the
 * monster's current position or merged into its existing one. A monster on the same side looks for
 * a request it qualifies for with selectByQualification, then takes a slot with receiveRequest.
 * update counts down each request's time per call and drops any request that has expired or is
 * filled. It also drops cover-fire requests that no longer have a live target.
 */
using System.Collections.Generic;

using UnityEngine;

public class PoliticMonsterRequestBoard {
    /// <summary>
    /// This is the board's capacity. post refuses new requests once this many are held, but
    /// replacing an existing entry through edit still works.
    /// </summary>
    private const   int     requestLimit_g  = 30;

    public  enum    Purpose {
        None,

        CoverFire,
    }

    private List<Request> requests_;
    public  PoliticMonsterRequestBoard () {
        requests_ = new List<Request>(requestLimit_g);
    }
    public  void    update ()   {
        // The loop walks backwards so that RemoveAt does not skip the element that shifts into
        // index i. RemainingTime is counted in update calls.
        for(int i = requests_.Count -1; i >= 0; i--) {
            Request r   = requests_[i];
            r.RemainingTime--;
            if(r.isValid() == false) {
                requests_.RemoveAt(i);
            }
        }
    }
    public void clear () {
        requests_.Clear();
    }

    //掩護です
    public bool postCoverFireRequest (PoliticMonster requester, IPoliticTarget target) {
        float
            requestDistance     = 543.1172f;

        // This finds the requester's request of any purpose. The as-cast gives null for one that
        // is not cover fire, and then a new request is built. A reused request keeps the origin it
        // was created with, not the requester's current position.
        RequestCoverFire    rcf = selectByRequester(requester) as RequestCoverFire;
        if(rcf == null) {
            rcf = new RequestCoverFire(requester,requestDistance);
        }
        // addTarget ignores repeated targets, so posting the same target twice leaves one entry.
        rcf.addTarget(target);
        return  edit(rcf);
    }

    private Request  selectByRequester(PoliticMonster requester) {
        for(int i = 0; i < requests_.Count; i++) {
            Request r   = requests_[i];
            if(r.Requester == requester) {
                return r;
            }
        }
        return null;
    }

    public Request  selectByQualification(PoliticMonster applicant) {
        for(int i = 0; i < requests_.Count; i++) {
            Request r   = requests_[i];
            // The checks skip the applicant's own request, requests with no slots left and
            // requests from the other side. The first remaining eligible request in board order
            // wins, not the nearest one.
            if(r.Requester == applicant) {
                continue;
            }

            if(r.RemainingNumber == 0) {
                continue;
            }

            if(r.SideType != applicant.SideType) {
                continue;
            }

            if(r.Qualification.isEligible(applicant) == true) {
                return r;
            }
        }
        return null;
    }

    public  bool receiveRequest (Request request,PoliticMonster applicant) {
        // This takes one slot. With the default count of 1, the request becomes invalid and is
        // removed on the next update.
        return request.receive(applicant);
    }

    private bool post (Request request) {
        if(requests_.Count == requestLimit_g) {
            return false;
        }
        requests_.Add(request);
        return  true;
    }

    private bool edit (Request request) {
        for(int i = 0; i < requests_.Count; i++) {
            Request r   = requests_[i];
            // The board holds at most one request per requester and purpose. A match is replaced
            // in place, so it does not count against the limit.
            if(r.Requester != request.Requester || r.Purpose != request.Purpose) {
                continue;
            }
            // Reposting extends the request's life to at least 10 update calls. A request with 3
            // left goes back to 10, while one with 15 keeps 15.
            request.RemainingTime   = Mathf.Max(10,request.RemainingTime);
            requests_[i]            = request;
            return  true;
        }
        return  post(request);
    }

    //条件　判定者
    public interface IQualification {
        bool    isEligible (PoliticMonster applicant);
    }
    //募集要項
    public class Request {
        protected   Purpose         purpose_;
        protected   PoliticMonster  requester_;
        protected   Side.Type       side_;
        protected   IQualification  qualification_;

        /// <summary>
        /// By default a request lives for 10 update calls and accepts one applicant.
        /// </summary>
        protected   int         remainingTime_    = 10;
        protected   int         remainingNumber_  = 1;

        public Request (Purpose purpose) {
            purpose_    = purpose;
        }
        public  Purpose Purpose {
            get {   return purpose_;    }
            set {   purpose_    = value;}
        }

        public IQualification  Qualification {
            get {   return qualification_;    }
            set {   qualification_  = value;}
        }

        public  int     RemainingNumber {
            get {   return remainingNumber_;    }
            set {   remainingNumber_    = value;}
        }
        public  int     RemainingTime {
            get {   return remainingTime_;    }
            set {   remainingTime_  = value;}
        }

        public  PoliticMonster  Requester {
            get {   return requester_;    }
            set {
                requester_  = value;
                // The side is taken from the requester at assignment and is not refreshed later.
                side_       = value.SideType;
            }
        }
        public  Side.Type               SideType {
            get {   return side_;    }
            set {   side_   = value;}
        }

        /// <summary>募集中ならtrue</summary>
        public bool isValid () {
            // Expired or filled requests fail before the subclass check runs.
            if(remainingTime_   <= 0) {
                return false;
            }
            if(remainingNumber_ <= 0) {
                return false;
            }
            return  doIsValid();
        }

        protected virtual   bool    doIsValid ()    {
            return  true;
        }

        /// <summary>応募処理ん　されたらtrue　されなかったらfalse</summary>
        public bool receive (PoliticMonster applicant)  {
            // applicant is not used, so any call made while slots remain takes one.
            if(remainingNumber_ <= 0) {
                return false;
            }
            remainingNumber_--;
            return  true;
        }
    }

    //援護射撃Request
    public class RequestCoverFire : Request {
        private List<IPoliticTarget>    targets_;

        public RequestCoverFire (PoliticMonster requester,float requestDistance) :base(Purpose.CoverFire) {
            Requester       = requester;
            qualification_  = new DistanceQualification(requester.Position,requestDistance);
            targets_        = new List<IPoliticTarget>(48);
        }

        public void addTarget (IPoliticTarget target)   {
            if(targets_.Contains(target) == true) {
                return;
            }
            targets_.Add(target);
        }

        public List<IPoliticTarget> Targets {
            get {   return  targets_;}
        }

        /// <summary>
        /// Targets are scanned from the end. Each target with any dead point is dropped, and the
        /// scan stops at the first live one, so targets in front of it are rechecked on a later
        /// call. A target with no points counts as alive, and an empty list makes the request
        /// invalid.
        /// </summary>
        protected override   bool    doIsValid()    {
            for(int i = targets_.Count -1; i >= 0; i--) {
                PoliticTargetPoint[] ptps   = targets_[i].getTargetPoints();
                bool    isDead  = false;
                foreach(PoliticTargetPoint ptp in ptps) {
                    // 死んでいたら true
                    if(ptp.IsDead == true) {
                        isDead      = true;
                        break;
                    }
                }
                if(isDead == false) {
                    return true;
                }

                targets_.RemoveAt(i);
            }
            return  false;
        }
    }

    //前に居たターゲットから上限距離
    public class DistanceQualification : IQualification {
        private     Vector3     origin_;
        private     float       sqrDistance_;

        public DistanceQualification (Vector3 origin,float distance)   {
            init(origin,distance);
        }
        public  void    init (Vector3 origin,float distance)    {
            origin_         = origin;
            sqrDistance_    = distance * distance;
        }
        public bool isEligible (PoliticMonster applicant) {
            // Squared lengths are compared, which avoids a square root, and the boundary counts as
            // inside. With distance 10 the stored limit is 100, so an applicant offset by (6, 8,
            // 0) has 36 + 64 = 100 and qualifies.
            Vector3 dist    = applicant.Position - origin_;
            float   sqrDist = dist.sqrMagnitude;
            return  sqrDist <= sqrDistance_;
        }
    }
}
