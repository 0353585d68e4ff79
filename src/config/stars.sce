1,1 Star,F
2,2 Star,T
3,3 Star,T
