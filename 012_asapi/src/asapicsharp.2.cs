namespace asapi {
}
