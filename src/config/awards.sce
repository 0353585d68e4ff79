GOLD,Gold,S,T
SILVER,Silver,S,T
BRONZE,Bronze,S,T
ACCEPT,Accepted,S,T
REJECT,Not Accepted,S,T
CREDIT,Credit,H,T
NO CREDIT,No Credit,H,T
OLDCREDIT,Old Credit,H,T
SUCCESS,Success,H,T
MINIMUM,Minimum,H,T
FOURTH,Fourth,H,T
