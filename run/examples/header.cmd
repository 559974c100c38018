1|127.0.0.1|7777|header|||header.csv
